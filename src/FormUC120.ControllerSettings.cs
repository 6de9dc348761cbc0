/*
 * Turns the controller-settings text boxes on this form into scaled 16-bit values and passes them
 * to SetMaskValue or SetValue under a numeric index. Each box has up to three handlers. Enter
 * saves the current text in the shared lastvalue field. KeyDown (only for the Enter key) and Leave
 * both parse the text, check its range, scale it, write it while holding the form's monitor, and
 * then save the accepted text. Input that is out of range or does not parse shows a message and
 * puts lastvalue back. Some settings fill one byte of an index and others fill the whole 16-bit
 * word.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace Caldelio
{
	public partial class FormUC120 : Form
	{
		#region Controls Actions

		/// <summary>
		/// Saves the text as it was when focus arrived. lastvalue is one field shared by every box,
		/// so it only holds this box's old text while this box has focus.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}
		/// <summary>
		/// Commits only when the Enter key is pressed. Leave repeats the same commit, so pressing
		/// Enter and then tabbing away writes the value twice.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
					{
						// Locks on the form instance so that the write and the lastvalue update
						// happen together for any other code that locks on the same object.
						Monitor.Enter(this);
						// Tenths of a second become a whole number in the high byte. For example,
						// 1.2 × 10 gives 12, which shifted left by 8 is 0x0C00 (3072). The upper
						// limit of 25.5 gives 255, which is 0xFF00. Convert.ToInt64 rounds to the
						// nearest integer.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
						// The 0xFF00 mask covers the same high byte that the shifted value
						// occupies, so only that half of index 43 is passed as changed.
						SetMaskValue(0xFF00, value, 43);
						// Recording the accepted text means a later invalid entry falls back to
						// this value and not to the text from before focus arrived.
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
						// Puts back the text saved by the Enter handler or by the last successful
						// commit, so an invalid entry is never left showing.
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}
		/// <summary>
		/// Same checks and write as the KeyDown handler, so leaving the box also commits whatever
		/// was typed.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{

				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
					SetMaskValue(0xFF00, value, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Pband.Text;
		}
		/// <summary>
		/// Works like the super long push time box, but uses the whole 16-bit word of index 26.
		/// </summary>
		private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
					{
						Monitor.Enter(this);
						// Tenths are stored in the full word. 6553.5 × 10 = 65535 is the largest
						// value a ushort holds, which is why the range check stops there.
						// Convert.ToUInt16 rounds to the nearest integer, so 12.34 becomes 123.
						ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Pband.Text)) * 10);
						// The mask 0xFFFF passes all 16 bits of index 26.
						SetMaskValue(0xFFFF, ushortvalue, 26);
						lastvalue = Tb_ControllerSettings_Pband.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
						Tb_ControllerSettings_Pband.Text = lastvalue;
					}
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_Pband.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
				{
					Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Pband.Text)) * 10);
					SetMaskValue(0xFFFF, ushortvalue, 26);
					lastvalue = Tb_ControllerSettings_Pband.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
					Tb_ControllerSettings_Pband.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_Pband.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}
		/// <summary>
		/// Stores the number with no scaling in the whole word of index 27. Fractions are rounded
		/// by Convert.ToUInt16, so 10.6 is written as 11.
		/// </summary>
		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
					{
						Monitor.Enter(this);
						ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
						SetMaskValue(0xFFFF, ushortvalue, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
				{
					Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
					SetMaskValue(0xFFFF, ushortvalue, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}
		/// <summary>
		/// Fills the high byte of index 38. The temperature step handlers fill the low byte of the
		/// same index, so the two settings share one word without overwriting each other's bits.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
					{
						Monitor.Enter(this);
						// Whole units go straight into the high byte. For example, 5 becomes
						// 0x0500.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						SetMaskValue(0xFF00, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
				}
					else
				{
						MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch
				{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{

				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(0xFF00, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
		/// <summary>
		/// Fills the high byte of index 41 with whole units.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The lower limit in the check is 0.01, so 0 is rejected here. A value such as
					// 0.4 passes the check and rounds to 0 when converted.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
					{
						Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest integer before the shift, so 3.7
						// is stored as 4 << 8 = 0x0400.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						SetMaskValue(0xFF00, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(0xFF00, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TempStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempStep.Text;
		}
		/// <summary>
		/// Stores hundredths in the low byte of index 38, next to the time sched. step in the high
		/// byte.
		/// </summary>
		private void Tb_ControllerSettings_TempStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
					{
						Monitor.Enter(this);
						// Hundredths are stored without a shift. For example, 1.25 × 100 gives 125
						// (0x007D), and the upper limit 2.55 gives 255, which fills the byte.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100);
						// The 0x00FF mask matches the unshifted value, so the high byte of index
						// 38 is not passed as changed.
						SetMaskValue(0x00FF, value, 38);
						lastvalue = Tb_ControllerSettings_TempStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempStep.Text = lastvalue;
					}
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_TempStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100);
					SetMaskValue(0x00FF, value, 38);
					lastvalue = Tb_ControllerSettings_TempStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempStep.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
		}
		/// <summary>
		/// Stores a signed correction in hundredths through SetValue at index 36, with no mask.
		/// </summary>
		private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The XOR is true only when the value is at most 199.99 and also greater than
					// -200. For example, 50 gives true ^ false, which is accepted, while -250
					// gives true ^ true, which is rejected.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200)
					{
						Monitor.Enter(this);
						// Hundredths as a signed 16-bit value. For example, -1.5 × 100 gives -150,
						// and 199.99 gives 19999, which is inside the short range. Convert.ToInt16
						// rounds, and if the result overflows it throws into the catch.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
						SetValue(shortvalue, 36);
						lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
					}
				}
			}
			catch
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
		{
			try
			{

				if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200)
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
					SetValue(shortvalue, 36);
					lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
		}
		/// <summary>
		/// Fills the high byte of index 42 with whole units from 1 to 255, so 0 is rejected.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
					{
						Monitor.Enter(this);
						// For example, 10 becomes 0x0A00. The bottom of the range, 1, becomes
						// 0x0100.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
						SetMaskValue(0xFF00, value, 42);
						lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
						Monitor.Exit(this);
					}
					else
				{
						MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
						Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
					}
				}
			}
			catch
				{
				MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
					SetMaskValue(0xFF00, value, 42);
					lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
					Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}

		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
		/// <summary>
		/// Range limits come from the valueminreltempcorr and valuemaxreltempcorr fields and are
		/// read at the moment of each check, so they can change while the program runs. The value
		/// is written through SetValue at index 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) && (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
					{
						Monitor.Enter(this);
						// Hundredths as a signed short. For example, 0.75 becomes 75 and -2
						// becomes -200. A value too large for Int16 makes the conversion throw.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
						SetValue(shortvalue, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The message is built from the current limits, so it always shows the
						// same bounds that the check just used.
						MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch
			{
				MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) && (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
					SetValue(shortvalue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch
			{
				MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day heating temperature text in the shared lastvalue so that a later handler
		/// for this box can restore it.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}


		#endregion
	}
}
