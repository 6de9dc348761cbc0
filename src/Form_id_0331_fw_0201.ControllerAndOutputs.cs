/*
 * Lets the user edit controller settings and manual output overrides. Each text box parses its
 * text as a number, checks the range, scales it to an integer and passes it to SetMaskValue with a
 * bit mask and a number. Enter handlers copy the box's text into lastvalue. KeyDown commits on
 * Return and Leave commits when focus moves away, so pressing Return and then leaving sends the
 * same value again. A rejected or unparsable entry shows a message and puts lastvalue back. Check
 * boxes and the radio button set or clear single bits, but only while allowwrite is true.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_0331_fw_0201 : Form
	{
		/// <summary>
		/// Gate for the CheckedChanged handlers below: while it is false, a change to a check box
		/// or the radio button updates only the control and calls SetMaskValue nowhere. Being
		/// static, it is shared by every instance of this form.
		/// </summary>
		private static bool allowwrite;

		/// <summary>
		/// One slot shared by all the text boxes: it holds the text from the box entered most
		/// recently, or the last value written successfully. It is what a rejected entry is
		/// restored to.
		/// </summary>
		public string lastvalue;

		private TextBox Tb_ControllerSettings_SuperLongPushTime;

		private TextBox Tb_ControllerSettings_Iconst;

		private TextBox Tb_ControllerSettings_Pband;

		private TextBox Tb_ControllerSettings_TimeSchedStep;

		private TextBox Tb_ControllerSettings_EditReturnTime;

		private CheckBox ChbManualOverCool;

		private CheckBox ChbManualOverheat;

		private TextBox Tb_Outputs_ManualOverCool_Value;

		private TextBox Tb_Outputs_ManualOverHeat_Value;

		private TextBox Tb_ControllerSettings_TempStep;

		private TextBox Tb_ControllerSettings_TempSensCorr;

		private RadioButton Chb_ControllerSettings_regulationtemp_Internal;

		private CheckBox ChbManualChangeOver;

		/// <summary>
		/// Commits on Return only. The accepted range, 0 to 25.5, is in tenths, so after scaling it
		/// fills exactly one byte (0 to 255).
		/// </summary>
		private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Both bounds are inclusive. With & both comparisons run, and each parses the
					// text again. Unparsable text throws here and lands in the catch.
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
					{
						// The scaling, the write and the lastvalue update run under the form's
						// lock. Here a try/finally releases it.
						Monitor.Enter(this);
						try
						{
						// Tenths are shifted into the high byte so they fit mask 65280 (0xFF00).
						// For example, 2.5 gives 25, which shifted left by 8 is 6400 (0x1900). The
						// maximum, 25.5, gives 255 << 8 = 65280.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
						SetMaskValue(65280L, value, 43);
						// lastvalue is updated only after the write, so a later bad entry falls
						// back to the value that was actually sent.
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						// An out-of-range number such as 30 is not sent; the box reverts to
						// lastvalue.
						MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same check and write as the Return path, but run on focus loss without any key test.
		/// Here the lock is taken and released without try/finally.
		/// </summary>
		private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
					SetMaskValue(65280L, value, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Records the text on focus, so a rejected P band entry can be restored.
		/// </summary>
		private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Pband.Text;
		}

		private void TbPband_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range is in tenths: 6553.5 × 10 = 65535, the largest value that fits the
					// full 16-bit mask used below.
					if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest integer rather than truncating. So
						// 12.3, whose product may land just below 123.0 in floating point, still
						// gives 123.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
						// Mask 65535 covers the whole low 16 bits, so this setting owns all of
						// slot 26 and needs no shift.
						SetMaskValue(65535L, value, 26);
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
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_Pband.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the P band commit, with the same range, scaling and slot.
		/// </summary>
		private void TbPband_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
					SetMaskValue(65535L, value, 26);
					lastvalue = Tb_ControllerSettings_Pband.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
					Tb_ControllerSettings_Pband.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_Pband.Text = lastvalue;
			}
		}

		private void TbIconst_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Fractions are rounded, with halves going to the even neighbour: 10.5
						// becomes 10 and 11.5 becomes 12.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						SetMaskValue(65535L, value, 27);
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
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void TbIconst_Leave(object sender, EventArgs e)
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
					MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void TbIconst_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}

		/// <summary>
		/// The time schedule step is a whole number from 0 to 255 that goes into the high byte of
		/// slot 38.
		/// </summary>
		private void TbTimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// For example, 5 becomes 5 << 8 = 1280 (0x0500), which stays inside mask
						// 65280.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						// Slot 38 is shared with the temperature step, which writes the low byte
						// through mask 255. The two masks keep each write from touching the
						// other's byte.
						SetMaskValue(65280L, value, 38);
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
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the time schedule step commit.
		/// </summary>
		private void TbTimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(65280L, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		private void TbTimeSchedStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		/// <summary>
		/// Edit return time: a whole number in the high byte of slot 41.
		/// </summary>
		private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when exactly one comparison holds. 300 gives false ^
					// false and is rejected, -5 gives true ^ true and is rejected, and 0 gives
					// true ^ false and is accepted. So the accepted range is above -0.01 up to
					// 255.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
					{
						Monitor.Enter(this);
						// A value just above -0.01, such as -0.005, rounds to 0, so the byte
						// written is never negative.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						SetMaskValue(65280L, value, 41);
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
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart, using the same XOR range test as the Return path.
		/// </summary>
		private void TbEditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(65280L, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		private void TbEditReturnTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}

		/// <summary>
		/// The temperature step is entered in hundredths from 0 to 2.55, which scales to a single
		/// byte (0 to 255).
		/// </summary>
		private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// For example, 0.5 becomes 50. 0.125 gives 12.5, which rounds to the even
						// neighbour 12.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
						// Low byte of slot 38, beside the time schedule step in the high byte.
						SetMaskValue(255L, value, 38);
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
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the temperature step commit.
		/// </summary>
		private void TbTempStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
					SetMaskValue(255L, value, 38);
					lastvalue = Tb_ControllerSettings_TempStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}

		private void TbTempStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempStep.Text;
		}

		/// <summary>
		/// Temperature sensor correction is signed, in hundredths, and uses the full 16-bit mask of
		/// slot 36.
		/// </summary>
		private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// As with the edit return time, the XOR accepts values above -200 up to
					// 199.99. -250 gives true ^ true and is rejected, and 250 gives false ^ false
					// and is rejected.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// Negative inputs stay negative: -1.5 becomes -150 and is passed as a long
						// with mask 65535.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
						SetMaskValue(65535L, value, 36);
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
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the sensor correction commit.
		/// </summary>
		private void TbTempSensCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
					SetMaskValue(65535L, value, 36);
					lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}

		private void TbTempSensCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
		}

		/// <summary>
		/// The menu item hands straight to reset().
		/// </summary>
		private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			reset();
		}

		/// <summary>
		/// Snapshot for restoring the manual over-heat level.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
		}

		/// <summary>
		/// Inverted sense: when the radio button is checked, bit 128 of slot 28 is cleared;
		/// otherwise it is set.
		/// </summary>
		private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_regulationtemp_Internal.Checked)
				{
					SetMaskValue(128L, 0L, 28);
				}
				else
				{
					SetMaskValue(128L, 128L, 28);
				}
			}
		}

		/// <summary>
		/// Bit 32 of slot 9 follows the check box directly. Slot 9 also holds the over-heat (2) and
		/// over-cool (4) bits, and each is written through its own mask.
		/// </summary>
		private void ChbManualChangeOver_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (ChbManualChangeOver.Checked)
				{
					SetMaskValue(32L, 32L, 9);
				}
				else
				{
					SetMaskValue(32L, 0L, 9);
				}
			}
		}

		/// <summary>
		/// Manual over-heat level: a whole number from 0 to 100 in the low byte of slot 10.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts values above -0.1 up to 100. 150 and -1 are both rejected.
					if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						// 55.5 rounds to 56 (even neighbour). A value such as -0.05 rounds to 0.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
						SetMaskValue(255L, value, 10);
						lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
						Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the over-heat level commit.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(255L, value, 10);
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
					Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Manual over-cool level: same 0 to 100 rule, but stored in the high byte of slot 10,
		/// beside the over-heat level.
		/// </summary>
		private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						// For example, 100 becomes 100 << 8 = 25600 (0x6400), inside mask 65280.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
						SetMaskValue(65280L, value, 10);
						lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
						Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the over-cool level commit.
		/// </summary>
		private void TbManualovercool_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
					SetMaskValue(65280L, value, 10);
					lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
					Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
		}

		private void TbManualovercool_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
		}

		/// <summary>
		/// Checking the box sets bit 2 of slot 9 and then forces the over-heat level to 100 in the
		/// low byte of slot 10. Unchecking clears only the bit.
		/// </summary>
		private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (ChbManualOverheat.Checked)
				{
					SetMaskValue(2L, 2L, 9);
					// The text is set first, so the value parsed next is 100 and lastvalue matches
					// what was written.
					Tb_Outputs_ManualOverHeat_Value.Text = "100";
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(255L, value, 10);
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					// Only the flag is cleared; the level byte in slot 10 keeps its last value.
					SetMaskValue(2L, 0L, 9);
				}
			}
		}

		/// <summary>
		/// Mirror of the over-heat handler, using bit 4 of slot 9 and the high byte of slot 10.
		/// </summary>
		private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (ChbManualOverCool.Checked)
				{
					SetMaskValue(4L, 4L, 9);
					// The text is set before parsing, so the written value is 100 << 8 = 25600 and
					// lastvalue becomes "100".
					Tb_Outputs_ManualOverCool_Value.Text = "100";
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
					SetMaskValue(65280L, value, 10);
					lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					// Unchecking clears bit 4 only; the over-cool level byte is left as it was.
					SetMaskValue(4L, 0L, 9);
				}
			}
		}
	}
}
