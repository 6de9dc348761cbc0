using System;
using System.Windows.Forms;


namespace Caldelio
{
	public partial class FormUS100 : Form
	{
		/// <summary>
		/// Commits the rotation time only on Return; other keys pass through untouched. A value
		/// from 0 to 25.5 is stored in tenths in the high byte (mask 0xFF00) of number 28, e.g. 2.5
		/// becomes 25, shifted to 6400 (0x1900); the top value 25.5 gives 255 &lt;&lt; 8 = 65280,
		/// the largest value that fits the mask.
		/// </summary>
		private void TbBlindRotationTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Both comparisons run, since & does not short-circuit, so each parses the
					// text again; text that is not a number throws FormatException and lands in
					// the catch below, which shows the same message as an out-of-range value.
					if (Convert.ToDouble(TbBlindRotationTime.Text) <= 25.5 & Convert.ToDouble(TbBlindRotationTime.Text) >= 0)
					{
						// The form's lock is held around the write and the lastvalue update; here
						// the release sits in a finally, so an exception from SetMaskValue still
						// frees it.
						System.Threading.Monitor.Enter(this);
						try
						{
						// Convert.ToInt64 rounds the scaled double to the nearest whole number
						// rather than truncating, so an entry like 2.56 is stored as 26 tenths.
						ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbBlindRotationTime.Text) * 10) << 8);
						SetMaskValue(65280L, num, 28);
						// Recording the accepted text lets a later bad entry roll back to it;
						// lastvalue is one field shared by all the boxes in this form.
						lastvalue = TbBlindRotationTime.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Rotation time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// Restores the last good text so the box does not keep showing a rejected
						// value.
						TbBlindRotationTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindRotationTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and write as the Return path whenever focus leaves the box, so a
		/// value already committed with Return is written a second time on leaving, and a value
		/// typed without pressing Return is still committed.
		/// </summary>
		private void TbBlindRotationTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbBlindRotationTime.Text) <= 25.5 & Convert.ToDouble(TbBlindRotationTime.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbBlindRotationTime.Text) * 10) << 8);
					SetMaskValue(65280L, num, 28);
					lastvalue = TbBlindRotationTime.Text;
					System.Threading.Monitor.Exit(this);
					// Returning here skips the error block below, which otherwise runs for any
					// out-of-range value.
					return;
				}
				string text = "Only number (0 -> 25,5)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindRotationTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindRotationTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Whole position time is stored as whole units, not tenths, in the low byte (mask 0xFF) of
		/// number 29, e.g. 120 stays 120; the accepted range 0 to 255 matches that byte.
		/// </summary>
		private void TbWholePositionTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbWholePositionTime.Text) <= 255 & Convert.ToDouble(TbWholePositionTime.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						// No shift is applied, so the value sits in bits 0 to 7; the high byte of
						// number 29 is written separately by the blind switch short time handlers.
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbWholePositionTime.Text));
						SetMaskValue(255L, num, 29);
						lastvalue = TbWholePositionTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Whole position time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						TbWholePositionTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Whole position time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbWholePositionTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the Return handler above, with the same range, scale and target.
		/// </summary>
		private void TbWholePositionTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbWholePositionTime.Text) <= 255 & Convert.ToDouble(TbWholePositionTime.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbWholePositionTime.Text));
					SetMaskValue(255L, num, 29);
					lastvalue = TbWholePositionTime.Text;
					System.Threading.Monitor.Exit(this);
					return;
				}
				string text = "Only number (0 -> 255)";
				string caption = "Whole position time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbWholePositionTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Whole position time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbWholePositionTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Blind switch short time shares number 29 with the whole position time but uses the other
		/// byte: tenths from 0 to 25.5 go into the high byte, e.g. 1.2 becomes 12 &lt;&lt; 8 =
		/// 3072.
		/// </summary>
		private void TbBlindSwitchShortTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbBlindSwitchShortTime.Text) <= 25.5 & Convert.ToDouble(TbBlindSwitchShortTime.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbBlindSwitchShortTime.Text) * 10) << 8);
						SetMaskValue(65280L, num, 29);
						lastvalue = TbBlindSwitchShortTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Rotation time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						TbBlindSwitchShortTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindSwitchShortTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same commit on focus loss as the Return path, writing the high byte of number 29.
		/// </summary>
		private void TbBlindSwitchShortTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbBlindSwitchShortTime.Text) <= 25.5 & Convert.ToDouble(TbBlindSwitchShortTime.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbBlindSwitchShortTime.Text) * 10) << 8);
					SetMaskValue(65280L, num, 29);
					lastvalue = TbBlindSwitchShortTime.Text;
					System.Threading.Monitor.Exit(this);
					return;
				}
				string text = "Only number (0 -> 25,5)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindSwitchShortTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindSwitchShortTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Blind move short time is scaled by ten and written to the low byte (mask 0xFF) of number
		/// 30; the high byte of 30 is written by the blind waiting time handlers.
		/// </summary>
		private void TbBlindMoveShortTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbBlindMoveShortTime.Text) <= 255 & Convert.ToDouble(TbBlindMoveShortTime.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbBlindMoveShortTime.Text) * 10);
						SetMaskValue(255L, num, 30);
						lastvalue = TbBlindMoveShortTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Whole position time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						TbBlindMoveShortTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Whole position time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindMoveShortTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart with the same scaling and target as the Return path.
		/// </summary>
		private void TbBlindMoveShortTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbBlindMoveShortTime.Text) <= 255 & Convert.ToDouble(TbBlindMoveShortTime.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbBlindMoveShortTime.Text) * 10);
					SetMaskValue(255L, num, 30);
					lastvalue = TbBlindMoveShortTime.Text;
					System.Threading.Monitor.Exit(this);
					return;
				}
				string text = "Only number (0 -> 255)";
				string caption = "Whole position time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindMoveShortTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Whole position time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindMoveShortTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// The waiting time has a nonzero lower bound: only 0.6 to 3 is accepted, giving 6 to 30
		/// tenths in the high byte of number 30, e.g. 0.6 becomes 6 &lt;&lt; 8 = 1536 and 3 becomes
		/// 30 &lt;&lt; 8 = 7680.
		/// </summary>
		private void TbBlindWaitingTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbBlindWaitingTime.Text) <= 3 & Convert.ToDouble(TbBlindWaitingTime.Text) >= 0.6)
					{
						System.Threading.Monitor.Enter(this);
						ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbBlindWaitingTime.Text) * 10) << 8);
						SetMaskValue(65280L, num, 30);
						lastvalue = TbBlindWaitingTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0,6 -> 3)";
						string caption = "Rotation time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						TbBlindWaitingTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0,6 -> 3)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindWaitingTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Applies the 0.6 to 3 range on focus loss as well, so a value such as 0.5 is rolled back
		/// to lastvalue instead of being written.
		/// </summary>
		private void TbBlindWaitingTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbBlindWaitingTime.Text) <= 3 & Convert.ToDouble(TbBlindWaitingTime.Text) >= 0.6)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbBlindWaitingTime.Text) * 10) << 8);
					SetMaskValue(65280L, num, 30);
					lastvalue = TbBlindWaitingTime.Text;
					System.Threading.Monitor.Exit(this);
					return;
				}
				string text = "Only number (0,6 -> 3)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindWaitingTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0,6 -> 3)";
				string caption = "Rotation time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbBlindWaitingTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Expands the form to 720 by 510 and hides the initialization group; for the "service"
		/// user the same click then grows the form to 720 by 630 and shows the group, overriding
		/// the first settings.
		/// </summary>
		private void PbMaxSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(720, 510);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;
			GbInitialization.Visible = false;
			if (FormMain.programuser == "service")
			{
				ChangeFormSize(720, 630);
				PbMaxSize.Visible = false;
				PbMinSize.Visible = true;
				GbInitialization.Visible = true;
			}
		}

		/// <summary>
		/// Shrinks back to 310 by 510 and hides the initialization group whichever user is logged
		/// in.
		/// </summary>
		private void PbMinSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(310, 510);
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
			GbInitialization.Visible = false;
		}

		private void BtSynchronize_Click(object sender, EventArgs e)
		{
			TimeSynchronize();
		}

		/// <summary>
		/// Stops ReadingTimer while the temperature is being edited and saves the current text for
		/// rollback; only the Leave handler turns the timer back on, the Return handler leaves it
		/// off.
		/// </summary>
		private void Tb_Outside_Temp_Enter(object sender, EventArgs e)
		{
			ReadingTimer.Enabled = false;
			lastvalue = Tb_Outside_Temp.Text;
		}

		/// <summary>
		/// Accepts a temperature on Return, stored in hundredths as a whole value through SetValue
		/// rather than a masked write, e.g. 21.5 becomes 2150 and -5.25 becomes -525.
		/// </summary>
		private void Tb_Outside_Temp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The ^ passes only when exactly one comparison is true: a value above -200
					// and up to 199.99 makes only the first true and passes; at -200 or below both
					// are true, and above 199.99 both are false, and either case is rejected.
					if (Convert.ToDouble(Tb_Outside_Temp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Outside_Temp.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						// Multiplying by 100 before Convert.ToInt64 keeps two decimals, with
						// rounding to the nearest integer.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Outside_Temp.Text) * 100);
						SetValue(value, 21);
						lastvalue = Tb_Outside_Temp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Outside_Temp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Outside_Temp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same acceptance test and write as the Return path, run when focus leaves the box.
		/// </summary>
		private void Tb_Outside_Temp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Outside_Temp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Outside_Temp.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Outside_Temp.Text) * 100);
					SetValue(value, 21);
					lastvalue = Tb_Outside_Temp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Outside_Temp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Outside_Temp.Text = lastvalue;
			}
			// Sits after the try/catch so the timer is re-enabled whether the value was written,
			// rejected or could not be parsed.
			ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// Sets or clears bit 0 (value 1) of number 45; nothing is written unless the static
		/// allowwrite flag is set, so changing Checked while the flag is off only changes the
		/// checkbox.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Comfort.Checked)
				{
					SetMaskValue(1L, 1L, 45);
				}
				else
				{
					SetMaskValue(1L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Same pattern as the comfort box, for bit 1 (value 2) of number 45.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Precomfort.Checked)
				{
					SetMaskValue(2L, 2L, 45);
				}
				else
				{
					SetMaskValue(2L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Same pattern for bit 2 (value 4) of number 45.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Economy.Checked)
				{
					SetMaskValue(4L, 4L, 45);
				}
				else
				{
					SetMaskValue(4L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Writes bit 0 of number 45, the same bit the comfort checkbox writes, so whichever of the
		/// two changes last decides that bit.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Day.Checked)
				{
					SetMaskValue(1L, 1L, 45);
				}
				else
				{
					SetMaskValue(1L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Writes bit 1 of number 45, the bit the precomfort checkbox also writes.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Night.Checked)
				{
					SetMaskValue(2L, 2L, 45);
				}
				else
				{
					SetMaskValue(2L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Writes bit 2 of number 45, the bit the economy checkbox also writes.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Depression.Checked)
				{
					SetMaskValue(4L, 4L, 45);
				}
				else
				{
					SetMaskValue(4L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Sets or clears bit 3 (value 8) of number 45.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Auto.Checked)
				{
					SetMaskValue(8L, 8L, 45);
				}
				else
				{
					SetMaskValue(8L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Sets or clears bit 4 (value 16) of number 45.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Party.Checked)
				{
					SetMaskValue(16L, 16L, 45);
				}
				else
				{
					SetMaskValue(16L, 0L, 45);
				}
			}
		}

		/// <summary>
		/// Acts only when this button becomes checked; the CheckedChanged raised for the button
		/// losing its check does nothing, so one selection gives one write. The value 32769 is
		/// 0x8001, bit 15 plus bit 0, written over the whole low 16 bits of number 22.
		/// </summary>
		private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Rb_PresenceMode_SET_Comfort.Checked)
				{
					SetMaskValue(65535L, 32769L, 22);
				}
			}
		}

		/// <summary>
		/// The value 32770 is 0x8002, bit 15 plus bit 1, again across the full 16-bit mask of
		/// number 22.
		/// </summary>
		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Rb_PresenceMode_SET_Precomfort.Checked)
				{
					SetMaskValue(65535L, 32770L, 22);
				}
			}
		}

		/// <summary>
		/// The value 32772 is 0x8004, bit 15 plus bit 2, passed with mask 1048575 (0xFFFFF) to
		/// number 22.
		/// </summary>
		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (Rb_PresenceMode_SET_Economy.Checked)
				{
					SetMaskValue(1048575L, 32772L, 22);
				}
			}
		}

		/// <summary>
		/// Maps the combo text to the low byte of number 42: "None" writes 0 and "Presence" writes
		/// 1; any other text writes nothing. The match is on the displayed text, so renaming an
		/// item changes what is sent.
		/// </summary>
		private void CbQuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (FormUS100.allowwrite)
			{
				if (CbQuickEditMode.Text == "None")
				{
					SetMaskValue(255L, 0L, 42);
				}
				if (CbQuickEditMode.Text == "Presence")
				{
					SetMaskValue(255L, 1L, 42);
				}
			}
		}

		/// <summary>
		/// Saves the text so a rejected show time can be rolled back to it.
		/// </summary>
		private void TbShowTime_Enter(object sender, EventArgs e)
		{
			lastvalue = TbShowTime.Text;
		}

		/// <summary>
		/// Show time is stored in tenths in the low byte of number 41, e.g. 2.5 becomes 25; 25.5
		/// gives 255, the byte's maximum.
		/// </summary>
		private void TbShowTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbShowTime.Text) <= 25.5 & Convert.ToDouble(TbShowTime.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10);
						SetMaskValue(255L, num, 41);
						lastvalue = TbShowTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						TbShowTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart with the same 0 to 25.5 range and low-byte write to number 41.
		/// </summary>
		private void TbShowTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbShowTime.Text) <= 25.5 & Convert.ToDouble(TbShowTime.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10);
					SetMaskValue(255L, num, 41);
					lastvalue = TbShowTime.Text;
					System.Threading.Monitor.Exit(this);
					return;
				}
				string text = "Only number (0 -> 25,5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbShowTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbShowTime.Text = lastvalue;
			}
		}

		private void TbLongPushTime_Enter(object sender, EventArgs e)
		{
			lastvalue = TbLongPushTime.Text;
		}

		/// <summary>
		/// Long push time shares number 43 with the super long push time: this one writes tenths
		/// into the low byte (mask 0xFF), e.g. 0.8 becomes 8.
		/// </summary>
		private void TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbLongPushTime.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10);
						SetMaskValue(255L, num, 43);
						lastvalue = TbLongPushTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						TbLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart, writing the low byte of number 43.
		/// </summary>
		private void TbLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbLongPushTime.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10);
					SetMaskValue(255L, num, 43);
					lastvalue = TbLongPushTime.Text;
					System.Threading.Monitor.Exit(this);
					return;
				}
				string text = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbLongPushTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbLongPushTime.Text = lastvalue;
			}
		}

		private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
		{
			lastvalue = TbSuperLongPushTime.Text;
		}

		/// <summary>
		/// Super long push time writes tenths into the high byte of number 43, e.g. 5 becomes 50
		/// &lt;&lt; 8 = 12800, leaving the low byte to the long push time handlers.
		/// </summary>
		private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbSuperLongPushTime.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10) << 8);
						SetMaskValue(65280L, num, 43);
						lastvalue = TbSuperLongPushTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						TbSuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbSuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart, writing the high byte of number 43.
		/// </summary>
		private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbSuperLongPushTime.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10) << 8);
					SetMaskValue(65280L, num, 43);
					lastvalue = TbSuperLongPushTime.Text;
					System.Threading.Monitor.Exit(this);
					return;
				}
				string text = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbSuperLongPushTime.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbSuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Stores TbPband's text in the shared lastvalue field when the box gains focus, so that
		/// field holds this box's text while it is edited.
		/// </summary>
		private void TbPband_Enter(object sender, EventArgs e)
		{
			lastvalue = TbPband.Text;
		}
	}
}
