/*
 * Turns edits on the settings and modes pages into masked register writes through SetMaskValue,
 * and keeps the controls in step with what was written. Numeric text and combo boxes parse their
 * text and check a range. They then scale or shift the number so it lines up with the mask passed
 * (low byte 0xFF or high byte 0xFF00) and write it; bad input shows a message box and puts back
 * lastvalue, which Enter handlers and accepted delay writes fill. Mode combos set or clear one bit
 * each, radio buttons write a one-value code, and checkboxes set bits in edit-mask registers while
 * enabling the matching radio button. Instant-edit, receive-setting selections and the first
 * allowed-mode combos write only while allowwrite is true; typed values and the presence,
 * day/night and heat/cool handlers don't test it.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0218 : Form
	{
		/// <summary>
		/// Commits the delay time on Return; other keys do nothing. The text must parse as a number
		/// from 0 to 255 inclusive. It is rounded, then shifted into the high byte to match the
		/// 65280 (0xFF00) mask: 12.6 becomes 13, and 13 &lt;&lt; 8 = 3328 (0x0D00). Math.Round
		/// rounds half to even, so 2.5 is stored as 2.
		/// </summary>
		private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if ((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255d) & (Convert.ToDouble(this.Tb_Settings_DelayTime.Text) >= 0d))
					{
						// The form itself is the lock object while the shared fields shortvalue
						// and lastvalue are written along with the register.
						Monitor.Enter(this);
						shortvalue = Convert.ToUInt16(Convert.ToInt64(Math.Round(Convert.ToDouble(this.Tb_Settings_DelayTime.Text))) << 8);
						SetMaskValue(65280L, shortvalue, 21);
						// Remembers the accepted text so that a later bad entry can be put back.
						lastvalue = Tb_Settings_DelayTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 255)";
						string caption = "Only number (0 -> 255)";
						MessageBoxButtons okb = MessageBoxButtons.OK;
						DialogResult dr = MessageBox.Show(message, caption, okb);
						// lastvalue is one field shared by these inputs, so this restores whatever
						// was stored last, by an Enter handler or an accepted delay write.
						Tb_Settings_DelayTime.Text = lastvalue;
					}
				}
			}
			catch (Exception Err)
			{
				// Empty or non-numeric text, or an exception from the write itself, ends here with
				// the same message and restore as an out-of-range value.
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons okb = MessageBoxButtons.OK;
				DialogResult dr = MessageBox.Show(message, caption, okb);
				Tb_Settings_DelayTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same parse, range check, rounding and write as pressing Return, but when focus
		/// leaves the box, so a value typed without Return is still committed.
		/// </summary>
		private void Tb_Settings_DelayTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255d) & (Convert.ToDouble(this.Tb_Settings_DelayTime.Text) >= 0d))
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToUInt16(Convert.ToInt64(Math.Round(Convert.ToDouble(this.Tb_Settings_DelayTime.Text))) << 8);
					SetMaskValue(65280L, shortvalue, 21);
					lastvalue = Tb_Settings_DelayTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string caption = "Only number (0 -> 255)";
					MessageBoxButtons okb = MessageBoxButtons.OK;
					DialogResult dr = MessageBox.Show(message, caption, okb);
					Tb_Settings_DelayTime.Text = lastvalue;
				}
			}
			catch (Exception Err)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons okb = MessageBoxButtons.OK;
				DialogResult dr = MessageBox.Show(message, caption, okb);
				Tb_Settings_DelayTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Each instant-edit radio button writes its own code into the low byte of instantedit, 0
		/// through 11 in the order of these handlers. The handler doesn't test Checked, so it also
		/// writes when its button is deselected. Two handlers run on each switch, and the stored
		/// code depends on which one writes last.
		/// </summary>
		private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, System.EventArgs e)
		{
			// Nothing is written while allowwrite is false, so code elsewhere can change the
			// selection without a write here.
			if (allowwrite)
			{
				SetMaskValue(255L, 0L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 1L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 2L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 3L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 4L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 5L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 6L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 7L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 8L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 9L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 10L, instantedit);
			}
		}

		private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255L, 11L, instantedit);
			}
		}

		/// <summary>
		/// Only bit 1 (value 2) of settings is in the mask passed; a checked box writes 2 and an
		/// unchecked box writes 0.
		/// </summary>
		private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if ((Chb_Settings_MBReceive_PerPartes.Checked))
				{
					SetMaskValue(2L, 2L, settings);
				}
				else
				{
					SetMaskValue(2L, 0L, settings);
				}
			}
		}

		/// <summary>
		/// Saves the text on focus, so a rejected timeout entry restores what the box showed on
		/// entry.
		/// </summary>
		private void Cb_Settings_MBReceive_Timeout_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Settings_MBReceive_Timeout.Text;
		}

		/// <summary>
		/// Commits the timeout on Return without testing allowwrite. The XOR accepts exactly 0 to
		/// 180: inside the range it is true ^ false; below 0 both sides are true; above 180 both
		/// are false. The value is kept in steps of 5 in the low byte, so 37 becomes 37 / 5 = 7 and
		/// the box is rewritten to 35.
		/// </summary>
		private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if ((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180d ^ Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0d))
					{
						// Convert.ToInt64 on a string accepts only whole numbers, so 37.5 passes
						// the range check yet throws here and reaches the catch. Integer division
						// truncates, so 4 gives 0.
						long buf = Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5;
						// Accepted input gives at most 180 / 5 = 36, well inside UInt16.
						shortvalue = Convert.ToUInt16(buf);
						SetMaskValue(0xFFL, shortvalue, mbtimeout);
						// Shows the value actually kept, rounded down to a multiple of 5.
						Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(buf * 5);
					}
					else
					{
						string message = "Only number (0 -> 180)";
						string caption = "Only number (0 -> 180)";
						MessageBoxButtons okb = MessageBoxButtons.OK;
						DialogResult dr = MessageBox.Show(message, caption, okb);
						Cb_Settings_MBReceive_Timeout.Text = lastvalue;
					}
				}
			}
			catch (Exception Err)
			{
				string message = "Only number (0 -> 180)";
				string caption = "Only number (0 -> 180)";
				MessageBoxButtons okb = MessageBoxButtons.OK;
				DialogResult dr = MessageBox.Show(message, caption, okb);
				Cb_Settings_MBReceive_Timeout.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leaving the timeout box writes nothing. A typed timeout is committed only by Return or a
		/// list selection.
		/// </summary>
		private void Cb_Settings_MBReceive_Timeout_Leave(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Picking a list item runs the same check, step-of-5 scaling and write as Return, but only
		/// while allowwrite is true.
		/// </summary>
		private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				try
				{
					if ((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180d ^ Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0d))
					{
						long buf = Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5;
						shortvalue = Convert.ToUInt16(buf);
						SetMaskValue(0xFFL, shortvalue, mbtimeout);
						Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(buf * 5);
					}
					else
					{
						string message = "Only number (0 -> 180)";
						string caption = "Only number (0 -> 180)";
						MessageBoxButtons okb = MessageBoxButtons.OK;
						DialogResult dr = MessageBox.Show(message, caption, okb);
						Cb_Settings_MBReceive_Timeout.Text = lastvalue;
					}
				}
				catch (Exception Err)
				{
					string message = "Only number (0 -> 180)";
					string caption = "Only number (0 -> 180)";
					MessageBoxButtons okb = MessageBoxButtons.OK;
					DialogResult dr = MessageBox.Show(message, caption, okb);
					Cb_Settings_MBReceive_Timeout.Text = lastvalue;
				}
			}
		}

		private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
		}

		/// <summary>
		/// Answer delay shares the mbtimeout register with the timeout but sits in its high byte,
		/// 0xFF00. For 37: 37 / 5 = 7, shifted to 1792 (0x0700), and the display is rebuilt as
		/// (1792 * 5) &gt;&gt; 8 = 35. The largest accepted input, 180, gives 36 &lt;&lt; 8 = 9216.
		/// </summary>
		private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180d ^ Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0d))
					{
						long buf = (Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
						shortvalue = Convert.ToUInt16(buf);
						SetMaskValue(0xFF00L, shortvalue, mbtimeout);
						// Multiplying before shifting back is exact, because the low byte of buf
						// is zero after the left shift.
						Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((buf * 5) >> 8);
					}
					else
					{
						string message = "Only number (0 -> 180)";
						string caption = "Only number (0 -> 180)";
						MessageBoxButtons okb = MessageBoxButtons.OK;
						DialogResult dr = MessageBox.Show(message, caption, okb);
						Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
					}
				}
			}
			catch (Exception Err)
			{
				string message = "Only number (0 -> 180)";
				string caption = "Only number (0 -> 180)";
				MessageBoxButtons okb = MessageBoxButtons.OK;
				DialogResult dr = MessageBox.Show(message, caption, okb);
				Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
			}
		}

		/// <summary>
		/// Unlike the timeout box, leaving the answer-delay box commits the value, with the same
		/// checks and scaling as Return.
		/// </summary>
		private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180d ^ Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0d))
				{
					long buf = (Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
					shortvalue = Convert.ToUInt16(buf);
					SetMaskValue(0xFF00L, shortvalue, mbtimeout);
					Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((buf * 5) >> 8);
				}
				else
				{
					string message = "Only number (0 -> 180)";
					string caption = "Only number (0 -> 180)";
					MessageBoxButtons okb = MessageBoxButtons.OK;
					DialogResult dr = MessageBox.Show(message, caption, okb);
					Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
				}
			}
			catch (Exception Err)
			{
				string message = "Only number (0 -> 180)";
				string caption = "Only number (0 -> 180)";
				MessageBoxButtons okb = MessageBoxButtons.OK;
				DialogResult dr = MessageBox.Show(message, caption, okb);
				Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
			}
		}

		/// <summary>
		/// The list-selection path is gated by allowwrite, as for the timeout.
		/// </summary>
		private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				try
				{
					if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180d ^ Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0d))
					{
						long buf = (Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
						shortvalue = Convert.ToUInt16(buf);
						SetMaskValue(0xFF00L, shortvalue, mbtimeout);
						Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((buf * 5) >> 8);
					}
					else
					{
						string message = "Only number (0 -> 180)";
						string caption = "Only number (0 -> 180)";
						MessageBoxButtons okb = MessageBoxButtons.OK;
						DialogResult dr = MessageBox.Show(message, caption, okb);
						Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
					}
				}
				catch (Exception Err)
				{
					string message = "Only number (0 -> 180)";
					string caption = "Only number (0 -> 180)";
					MessageBoxButtons okb = MessageBoxButtons.OK;
					DialogResult dr = MessageBox.Show(message, caption, okb);
					Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
				}
			}
		}

		/// <summary>
		/// Each of these combos owns one bit of allowedoperationmodes: Temp 0x1, Humidity 0x2,
		/// DayTemp 0x4, NightTemp 0x8, OutsideTemp 0x10, DHWTemp 0x20, HeatingCurve 0x80, and
		/// Remote0 to Remote4 at 0x800 through 0x8000. "Enabled" sets the bit and "Disabled" clears
		/// it. Any other text writes nothing.
		/// </summary>
		private void Cb_Modes_Temp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Temp.Text == "Disabled")
				{
					SetMaskValue(0x1L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_Temp.Text == "Enabled")
				{
					SetMaskValue(0x1L, 1L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Humidity.Text == "Disabled")
				{
					SetMaskValue(0x2L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_Humidity.Text == "Enabled")
				{
					SetMaskValue(0x2L, 0x2L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_DayTemp.Text == "Disabled")
				{
					SetMaskValue(0x4L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_DayTemp.Text == "Enabled")
				{
					SetMaskValue(0x4L, 0x4L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_NightTemp.Text == "Disabled")
				{
					SetMaskValue(0x8L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_NightTemp.Text == "Enabled")
				{
					SetMaskValue(0x8L, 0x8L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_OutsideTemp.Text == "Disabled")
				{
					SetMaskValue(0x10L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_OutsideTemp.Text == "Enabled")
				{
					SetMaskValue(0x10L, 0x10L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_DHWTemp.Text == "Disabled")
				{
					SetMaskValue(0x20L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_DHWTemp.Text == "Enabled")
				{
					SetMaskValue(0x20L, 0x20L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_HeatingCurve.Text == "Disabled")
				{
					SetMaskValue(0x80L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_HeatingCurve.Text == "Enabled")
				{
					SetMaskValue(0x80L, 0x80L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Remote0.Text == "Disabled")
				{
					SetMaskValue(0x800L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_Remote0.Text == "Enabled")
				{
					SetMaskValue(0x800L, 0x800L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Remote1.Text == "Disabled")
				{
					SetMaskValue(0x1000L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_Remote1.Text == "Enabled")
				{
					SetMaskValue(0x1000L, 0x1000L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Remote2.Text == "Disabled")
				{
					SetMaskValue(0x2000L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_Remote2.Text == "Enabled")
				{
					SetMaskValue(0x2000L, 0x2000L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Remote3.Text == "Disabled")
				{
					SetMaskValue(0x4000L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_Remote3.Text == "Enabled")
				{
					SetMaskValue(0x4000L, 0x4000L, allowedoperationmodes);
				}
			}
		}

		private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Remote4.Text == "Disabled")
				{
					SetMaskValue(0x8000L, 0L, allowedoperationmodes);
				}
				if (Cb_Modes_Remote4.Text == "Enabled")
				{
					SetMaskValue(0x8000L, 0x8000L, allowedoperationmodes);
				}
			}
		}

		/// <summary>
		/// TPG and Time pass the literal register 64 instead of a named field, using its bits 0x100
		/// and 0x200.
		/// </summary>
		private void Cb_Modes_TPG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_TPG.Text == "Disabled")
				{
					SetMaskValue(0x100L, 0L, 64);
				}
				if (Cb_Modes_TPG.Text == "Enabled")
				{
					SetMaskValue(0x100L, 0x100L, 64);
				}
			}
		}

		private void Cb_Modes_Time_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Modes_Time.Text == "Disabled")
				{
					SetMaskValue(0x200L, 0L, 64);
				}
				if (Cb_Modes_Time.Text == "Enabled")
				{
					SetMaskValue(0x200L, 0x200L, 64);
				}
			}
		}

		/// <summary>
		/// Presence (0x100), day/night (0x200) and heat/cool (0x400) fill the other shown bits of
		/// allowedoperationmodes. These three combos write even while allowwrite is false.
		/// </summary>
		private void CbModesPresencemode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CbModesPresencemode.Text == "Disabled")
			{
				SetMaskValue(0x100L, 0L, allowedoperationmodes);
			}
			if (CbModesPresencemode.Text == "Enabled")
			{
				SetMaskValue(0x100L, 0x100L, allowedoperationmodes);
			}
		}

		/// <summary>
		/// Unchecking the six buttons raises the handler of whichever one was selected, and that
		/// handler writes its own code. The closing write then puts 0 into the low byte of
		/// setpresencemode.
		/// </summary>
		private void BtModesPresenceReset_Click(object sender, System.EventArgs e)
		{
			RbModesPresenceSetComfort.Checked = false;
			RbModesPresenceSetStandby.Checked = false;
			RbModesPresenceSetOff.Checked = false;
			RbModesPresenceSetParty.Checked = false;
			RbModesPresenceSetAuto.Checked = false;
			RbModesPresenceSetVacation.Checked = false;
			SetMaskValue(255L, 0L, setpresencemode);
		}

		/// <summary>
		/// Passes presencemodeeditmask to SetValuetoeeprom. The presence checkboxes below build its
		/// low-byte bits beforehand.
		/// </summary>
		private void BtModesPresenceWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			SetValuetoeeprom(presencemodeeditmask);
		}

		/// <summary>
		/// Each presence checkbox owns one bit of presencemodeeditmask: Comfort 0x1, Standby 0x2,
		/// Off 0x4, Party 0x8, Auto 0x10, Vacation 0x20. It enables its radio button only while
		/// checked, so a mode can be picked only once it is allowed.
		/// </summary>
		private void ChbModesPresenceComfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesPresenceComfort.Checked)
			{
				SetMaskValue(1L, 1L, presencemodeeditmask);
				RbModesPresenceSetComfort.Enabled = true;
			}
			else
			{
				SetMaskValue(1L, 0L, presencemodeeditmask);
				RbModesPresenceSetComfort.Enabled = false;
			}
		}

		private void ChbModesPresenceStandby_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesPresenceStandby.Checked)
			{
				SetMaskValue(2L, 2L, presencemodeeditmask);
				RbModesPresenceSetStandby.Enabled = true;
			}
			else
			{
				SetMaskValue(2L, 0L, presencemodeeditmask);
				RbModesPresenceSetStandby.Enabled = false;
			}
		}

		private void ChbModesPresenceOff_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesPresenceOff.Checked)
			{
				SetMaskValue(4L, 4L, presencemodeeditmask);
				RbModesPresenceSetOff.Enabled = true;
			}
			else
			{
				SetMaskValue(4L, 0L, presencemodeeditmask);
				RbModesPresenceSetOff.Enabled = false;
			}
		}

		private void ChbModesPresenceParty_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesPresenceParty.Checked)
			{
				SetMaskValue(8L, 8L, presencemodeeditmask);
				RbModesPresenceSetParty.Enabled = true;
			}
			else
			{
				SetMaskValue(8L, 0L, presencemodeeditmask);
				RbModesPresenceSetParty.Enabled = false;
			}
		}

		private void ChbModesPresenceAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesPresenceAuto.Checked)
			{
				SetMaskValue(0x10L, 0x10L, presencemodeeditmask);
				RbModesPresenceSetAuto.Enabled = true;
			}
			else
			{
				SetMaskValue(16L, 0L, presencemodeeditmask);
				RbModesPresenceSetAuto.Enabled = false;
			}
		}

		private void ChbModesPresenceVacation_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesPresenceVacation.Checked)
			{
				SetMaskValue(0x20L, 0x20L, presencemodeeditmask);
				RbModesPresenceSetVacation.Enabled = true;
			}
			else
			{
				SetMaskValue(0x20L, 0L, presencemodeeditmask);
				RbModesPresenceSetVacation.Enabled = false;
			}
		}

		/// <summary>
		/// Each presence code equals the edit-mask bit of the same mode, so Comfort writes 1 and
		/// Vacation 0x20, into the low byte of setpresencemode. Checked isn't tested, so
		/// deselection writes too.
		/// </summary>
		private void RbModesPresenceSetComfort_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L, 1L, setpresencemode);
		}

		private void RbModesPresenceSetStandby_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L, 2L, setpresencemode);
		}

		private void RbModesPresenceSetOff_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L, 4L, setpresencemode);
		}

		private void RbModesPresenceSetParty_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L, 8L, setpresencemode);
		}

		private void RbModesPresenceSetAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L, 0x10L, setpresencemode);
		}

		private void RbModesPresenceSetVacation_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L, 0x20L, setpresencemode);
		}

		private void CbModesDaynightmode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CbModesDaynightmode.Text == "Disabled")
			{
				SetMaskValue(0x200L, 0L, allowedoperationmodes);
			}
			if (CbModesDaynightmode.Text == "Enabled")
			{
				SetMaskValue(0x200L, 0x200L, allowedoperationmodes);
			}
		}

		private void BtModesDayNightReset_Click(object sender, System.EventArgs e)
		{
			Rb_Modes_DayNight_DayAuto.Checked = false;
			Rb_Modes_DayNight_Nightauto.Checked = false;
			Rb_Modes_DayNight_DayManual.Checked = false;
			Rb_Modes_DayNight_NightManual.Checked = false;
			Rb_Modes_DayNight_Off.Checked = false;
			Rb_Modes_DayNight_Automode.Checked = false;
			Rb_Modes_DayNight_Holiday.Checked = false;
			// The day/night code sits in the high byte of setdaynightmode. The radio buttons
			// cleared before each write their own code on change, so this 0 is written last.
			SetMaskValue(0xFF00L, 0L, setdaynightmode);
		}

		/// <summary>
		/// Passes presencemodeeditmask, the same register as the presence button. The DayAuto to
		/// Off checkboxes keep their bits (0x100 to 0x1000) in its high byte, clear of the presence
		/// bits. The Automode and Holiday bits go to daynightmodeeditmask, which this button does
		/// not pass.
		/// </summary>
		private void BtModesDayNightWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			SetValuetoeeprom(presencemodeeditmask);
		}

		/// <summary>
		/// DayAuto, Nightauto, DayManual, NightManual and Off each own one bit, 0x100 to 0x1000, of
		/// presencemodeeditmask. Each enables its radio button only while checked.
		/// </summary>
		private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChB_Modes_DayNight_DayAuto.Checked)
			{
				SetMaskValue(0x100L, 0x100L, presencemodeeditmask);
				Rb_Modes_DayNight_DayAuto.Enabled = true;
			}
			else
			{
				SetMaskValue(0x100L, 0L, presencemodeeditmask);
				Rb_Modes_DayNight_DayAuto.Enabled = false;
			}
		}

		private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChB_Modes_DayNight_Nightauto.Checked)
			{
				Rb_Modes_DayNight_Nightauto.Enabled = true;
				SetMaskValue(0x200L, 0x200L, presencemodeeditmask);
			}
			else
			{
				SetMaskValue(0x200L, 0L, presencemodeeditmask);
				Rb_Modes_DayNight_Nightauto.Enabled = false;
			}
		}

		private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChB_Modes_DayNight_DayManual.Checked)
			{
				SetMaskValue(0x400L, 0x400L, presencemodeeditmask);
				Rb_Modes_DayNight_DayManual.Enabled = true;
			}
			else
			{
				SetMaskValue(0x400L, 0L, presencemodeeditmask);
				Rb_Modes_DayNight_DayManual.Enabled = false;
			}
		}

		private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChB_Modes_DayNight_NightManual.Checked)
			{
				SetMaskValue(0x800L, 0x800L, presencemodeeditmask);
				Rb_Modes_DayNight_NightManual.Enabled = true;
			}
			else
			{
				SetMaskValue(0x800L, 0L, presencemodeeditmask);
				Rb_Modes_DayNight_NightManual.Enabled = false;
			}
		}

		private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChB_Modes_DayNight_Off.Checked)
			{
				SetMaskValue(0x1000L, 0x1000L, presencemodeeditmask);
				Rb_Modes_DayNight_Off.Enabled = true;
			}
			else
			{
				SetMaskValue(0x1000L, 0L, presencemodeeditmask);
				Rb_Modes_DayNight_Off.Enabled = false;
			}
		}

		/// <summary>
		/// Automode (0x2000) and Holiday (0x4000) write to daynightmodeeditmask instead of
		/// presencemodeeditmask.
		/// </summary>
		private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChB_Modes_DayNight_Automode.Checked)
			{
				SetMaskValue(0x2000L, 0x2000L, daynightmodeeditmask);
				Rb_Modes_DayNight_Automode.Enabled = true;
			}
			else
			{
				SetMaskValue(0x2000L, 0L, daynightmodeeditmask);
				Rb_Modes_DayNight_Automode.Enabled = false;
			}
		}

		private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChB_Modes_DayNight_Holiday.Checked)
			{
				SetMaskValue(0x4000L, 0x4000L, daynightmodeeditmask);
				Rb_Modes_DayNight_Holiday.Enabled = true;
			}
			else
			{
				SetMaskValue(0x4000L, 0L, daynightmodeeditmask);
				Rb_Modes_DayNight_Holiday.Enabled = false;
			}
		}

		/// <summary>
		/// Each day/night radio writes a code equal to its edit-mask bit into the high byte of
		/// setdaynightmode: DayAuto 0x100 through Holiday 0x4000, which is 1 through 0x40 once
		/// shifted down by 8. Checked isn't tested, so deselection writes too.
		/// </summary>
		private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFF00L, 0x100L, setdaynightmode);
		}

		private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFF00L, 0x200L, setdaynightmode);
		}

		private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFF00L, 0x400L, setdaynightmode);
		}

		private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFF00L, 0x800L, setdaynightmode);
		}

		private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFF00L, 0x1000L, setdaynightmode);
		}

		private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFF00L, 0x2000L, setdaynightmode);
		}

		private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFF00L, 0x4000L, setdaynightmode);
		}

		/// <summary>
		/// Heat/cool availability is bit 0x400 of allowedoperationmodes, written whatever
		/// allowwrite holds.
		/// </summary>
		private void CbModesHeatCool_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CbModesHeatCool.Text == "Disabled")
			{
				SetMaskValue(0x400L, 0L, allowedoperationmodes);
			}
			if (CbModesHeatCool.Text == "Enabled")
			{
				SetMaskValue(0x400L, 0x400L, allowedoperationmodes);
			}
		}

		/// <summary>
		/// Clearing these buttons can raise their CheckedChanged handlers before the zero write
		/// below.
		/// </summary>
		private void BtModesHeatCoolReset_Click(object sender, System.EventArgs e)
		{
			RbModesHeatCoolSetOff.Checked = false;
			RbModesHeatCoolSetHeatonly.Checked = false;
			RbModesHeatCoolSetCoolonly.Checked = false;
			RbModesHeatCoolSetFanonly.Checked = false;
			RbModesHeatCoolSetAuto.Checked = false;
			// The heat/cool setting lives in the high byte of setfanmode. The radio buttons
			// cleared before may write their own codes on change.
			SetMaskValue(0xFF00L, 0L, setfanmode);
		}

		/// <summary>
		/// Passes fanmodeeditmask to SetValuetoeeprom; the heat/cool checkboxes set its bits.
		/// </summary>
		private void BtModesHeatCoolWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			SetValuetoeeprom(fanmodeeditmask);
		}

		/// <summary>
		/// Off owns bit 0x100 and Heatonly bit 0x200 of fanmodeeditmask, both in its high byte.
		/// Each enables its radio button only while checked.
		/// </summary>
		private void ChbModesHeatCoolOff_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolOff.Checked)
			{
				SetMaskValue(0x100L, 0x100L, fanmodeeditmask);
				RbModesHeatCoolSetOff.Enabled = true;
			}
			else
			{
				SetMaskValue(0x100L, 0L, fanmodeeditmask);
				RbModesHeatCoolSetOff.Enabled = false;
			}
		}

		private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolHeatonly.Checked)
			{
				SetMaskValue(0x200L, 0x200L, fanmodeeditmask);
				RbModesHeatCoolSetHeatonly.Enabled = true;
			}
			else
			{
				SetMaskValue(0x200L, 0L, fanmodeeditmask);
				RbModesHeatCoolSetHeatonly.Enabled = false;
			}
		}

	}
}
