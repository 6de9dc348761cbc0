/*
 * Validates and commits the controller-settings and manual-output text boxes and the two manual
 * override checkboxes of this form. Each text box follows the same cycle. Enter saves its text in
 * lastvalue. Then Return in KeyDown, or losing focus in Leave, parses the text, checks its range,
 * scales it to an integer and passes it to SetMaskValue while holding the form's monitor. An
 * out-of-range or unparsable entry shows a message box and restores the text saved on Enter.
 * Several settings share one slot number and split it by mask, with one field in the low byte and
 * another in the high byte.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUC200 : Form
	{
		/// <summary>
		/// This flag gates both override checkboxes.
		/// </summary>
		private bool allowwrite;

		/// <summary>
		/// Text saved when a box was entered, or the last value committed. It is shared by every
		/// box here, so it only holds the value of whichever box was touched most recently, and a
		/// rejected entry is reset to it.
		/// </summary>
		public string lastvalue;
        /// <summary>
        /// Container of designer components, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls read and written by the handlers below.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.CheckBox ChbManualOverCool;
        private System.Windows.Forms.CheckBox ChbManualOverheat;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensCorr;

		/// <summary>
		/// Commits the time schedule step into the high byte of slot 38, leaving the low byte under
		/// mask 255 to the temperature step. Both bounds are always evaluated because &amp; does
		/// not short-circuit.
		/// </summary>
		private void TbTimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
				{
					// The monitor is released in the finally block, so an exception from
					// SetMaskValue still frees it before reaching the outer catch.
					Monitor.Enter(this);
					try
					{
					// Convert.ToInt64 rounds to nearest with ties to even, so 12.5 becomes 12 and
					// 12.6 becomes 13 before the shift. The final ushort cast is unchecked, but
					// the range check keeps the result at or below 255 << 8 = 65280.
					ushort value = (ushort)(checked((int)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
					SetMaskValue(65280L, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				// Reached when the text is not a number, for example when it is empty, or when
				// anything inside the try block throws. The box then goes back to lastvalue.
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Snapshot taken on focus so that a rejected edit can be undone.
		/// </summary>
		private void TbTimeSchedStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		/// <summary>
		/// Only Return commits, and every other key is ignored. Pressing Return and then leaving
		/// the box commits the same value again through TbEditReturnTime_Leave.
		/// </summary>
		private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (Keys.Return == e.KeyCode)
				{
					// The two comparisons are joined with ^, so the test passes only when exactly
					// one holds. For 10 the first is true and the second false, so it passes. For
					// -5 both are true and for 300 both are false, so both fail. The accepted span
					// is therefore above -0.01 up to 255.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
					{
						Monitor.Enter(this);
						// A value such as -0.005 passes the check and rounds to 0. The result
						// lands in the high byte of slot 41.
						ushort value = (ushort)(checked((int)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
						SetMaskValue(65280L, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same validation and write as the Return path of TbEditReturnTime_KeyDown, run when focus
		/// moves away.
		/// </summary>
		private void TbEditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(checked((int)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
					SetMaskValue(65280L, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		private void TbEditReturnTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}

		/// <summary>
		/// Commits the temperature step as hundredths into the low byte of slot 38, which it shares
		/// with the time schedule step in the high byte.
		/// </summary>
		private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (Keys.Return == e.KeyCode)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Scaling by 100 turns 0.5 into 50. For 2.55 the product may land just
						// under 255, and Convert.ToInt64 rounds it to 255, so the upper bound
						// still fits one byte.
						ushort value = checked((ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * (double)100f));
						SetMaskValue(255L, value, 38);
						lastvalue = Tb_ControllerSettings_TempStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of TbTempStep_KeyDown, with identical range and scaling.
		/// </summary>
		private void TbTempStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort value = checked((ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * (double)100f));
					SetMaskValue(255L, value, 38);
					lastvalue = Tb_ControllerSettings_TempStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}

		private void TbTempStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempStep.Text;
		}

		/// <summary>
		/// Commits the temperature sensor correction as signed hundredths under the full 16-bit
		/// mask of slot 36.
		/// </summary>
		private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (Keys.Return == e.KeyCode)
				{
					// With ^ the check passes for values above -200 up to 199.99. At -200 both
					// sides are true, so it fails, as does anything above 199.99.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// The value stays a long and may be negative: -1.5 gives -150 and 12.34
						// gives 1234. It is passed unchanged with mask 65535.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * (double)100f);
						SetMaskValue(65535L, value, 36);
						lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same check and write as TbTempSensCorr_KeyDown, triggered on focus loss.
		/// </summary>
		private void TbTempSensCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * (double)100f);
					SetMaskValue(65535L, value, 36);
					lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}

		private void TbTempSensCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
		}

		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
		}

		/// <summary>
		/// Commits the manual overheat output level, 0 to 100, into the low byte of slot 10. The
		/// overcool level uses the high byte of the same slot.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (Keys.Return == e.KeyCode)
				{
					// The ^ test accepts values above -0.1 up to 100. For example, -0.05 passes
					// and rounds to 0.
					if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						ushort value = checked((ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
						SetMaskValue(255L, value, 10);
						lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
						Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the overheat KeyDown handler.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort value = checked((ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
					SetMaskValue(255L, value, 10);
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
					Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the manual overcool level into the high byte of slot 10, so 100 becomes 100
		/// &lt;&lt; 8 = 25600 under mask 65280.
		/// </summary>
		private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (Keys.Return == e.KeyCode)
				{
					if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(checked((int)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text))) << 8);
						SetMaskValue(65280L, value, 10);
						lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
						Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of TbManualovercool_KeyDown, with the same range and shift.
		/// </summary>
		private void TbManualovercool_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(checked((int)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text))) << 8);
					SetMaskValue(65280L, value, 10);
					lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
					Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
		}

		private void TbManualovercool_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
		}

		/// <summary>
		/// Writes nothing while allowwrite is false, so the checkbox can change state without
		/// reaching SetMaskValue. Checking sets flag bit 2 of slot 9 and then forces the overheat
		/// level to 100 in the low byte of slot 10. Unchecking clears only the flag bit and leaves
		/// the stored level untouched.
		/// </summary>
		private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (ChbManualOverheat.Checked)
				{
					SetMaskValue(2L, 2L, 9);
					// The box is filled first because the value written next is parsed back from
					// its text, and lastvalue then matches what was sent.
					Tb_Outputs_ManualOverHeat_Value.Text = "100";
					Monitor.Enter(this);
					try
					{
					ushort value = checked((ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
					SetMaskValue(255L, value, 10);
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					SetMaskValue(2L, 0L, 9);
				}
			}
		}

		/// <summary>
		/// Mirror of the overheat checkbox, using flag bit 4 of slot 9 and the high byte of slot
		/// 10, where 100 is written as 25600.
		/// </summary>
		private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (ChbManualOverCool.Checked)
				{
					SetMaskValue(4L, 4L, 9);
					Tb_Outputs_ManualOverCool_Value.Text = "100";
					Monitor.Enter(this);
					try
					{
					ushort value = (ushort)(checked((int)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text))) << 8);
					SetMaskValue(65280L, value, 10);
					lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					SetMaskValue(4L, 0L, 9);
				}
			}
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base Form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
