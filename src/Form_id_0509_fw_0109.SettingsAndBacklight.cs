/*
 * Turns the user's entries for manual outputs, fan minimum, display flags and backlight settings
 * into writes through SetMaskValue or SetValueFromControl. Text boxes follow one pattern. The
 * Enter handler saves the current text in the shared lastvalue field. The KeyDown handler (on
 * Return) and the Leave handler parse, range-check and write the text, then update lastvalue; on
 * bad input they show a message box and put lastvalue back. Checkbox and combo handlers write only
 * while allowwrite is set, each setting or clearing one bit at a fixed index. Numeric writes made
 * directly here hold a Monitor lock on the form, but single-bit writes do not.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class Form_id_0509_fw_0109 : Form
	{
		/// <summary>
		/// Reads and writes the Cb_Outputs_ManualOverHeat_Value control. Keys other than Return do
		/// nothing. On Return, it accepts a number above -0.1 and up to 100, rounds it to a whole
		/// number and writes it with mask 255 (the low byte) at index 10.
		/// </summary>
		private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR passes only when the first test holds and the second fails. For 50
					// it is true^false, so the value passes. For -5 it is true^true, and for 150
					// it is false^false, so both are rejected. The accepted range is above -0.1 up
					// to 100, so -0.05 passes and rounds to 0.
					if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						// The finally releases the lock on the form even if the write throws.
						try
						{
						// Convert.ToInt64 rounds to the nearest integer with ties to even, so 42.5
						// becomes 42 and 42.6 becomes 43. Accepted values are at most 100, which
						// fits the ushort.
						ushort Buffer = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
						SetMaskValue(255L, (long)unchecked((ulong)Buffer), 10);
						// lastvalue changes only after a write, so a later rejected entry falls
						// back to the last text that was written.
						this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						// Out-of-range numbers land here. The box reverts to the text saved on
						// entry or on the last successful write.
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Runs the same check and write when focus leaves the box, whatever key was pressed.
		/// Pressing Return and then leaving writes the same value twice.
		/// </summary>
		private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort Buffer = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(255L, (long)unchecked((ulong)Buffer), 10);
					this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the text on focus so a rejected entry can be restored. lastvalue is one field
		/// shared by every text box in the form, so it holds the text of whichever box was entered
		/// or written most recently.
		/// </summary>
		private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
		}
		/// <summary>
		/// Same flow as the overheat handlers, but for the Cb_Outputs_ManualOverCool_Value control
		/// and the high byte at index 10.
		/// </summary>
		private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						// The rounded number is shifted left by 8 and written with mask 65280
						// (0xFF00). This value and the overheat value at index 10 therefore sit
						// under different masks. For example, 40 becomes 10240 (0x2800), and 100
						// becomes 25600, which still fits the ushort.
						ushort Buffer = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
						SetMaskValue(65280L, (long)unchecked((ulong)Buffer), 10);
						this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Leave counterpart of the overcool KeyDown handler. It uses the same range, shift and
		/// mask, so leaving after Return writes again.
		/// </summary>
		private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort Buffer = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
					SetMaskValue(65280L, (long)unchecked((ulong)Buffer), 10);
					this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the fan minimum text so an invalid entry can be put back.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.TbFanMinimum.Text;
		}
		private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The accepted range here is above 0 up to 10. A value of 0 gives true^true
					// and is rejected, while 10 gives true^false and passes.
					if (Convert.ToDouble(this.TbFanMinimum.Text) <= 10.0 ^ Convert.ToDouble(this.TbFanMinimum.Text) <= 0.0)
					{
						Monitor.Enter(this);
						// Scaled by 100 before rounding, so 2.5 becomes 250 and 10 becomes 1000.
						// The result is written as a full 16-bit value (mask 65535) at index 39.
						long Buffer = Convert.ToInt64(Convert.ToDouble(this.TbFanMinimum.Text) * 100.0);
						SetMaskValue(65535L, Buffer, 39);
						this.lastvalue = this.TbFanMinimum.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 10)";
						string caption = "Only number (0 -> 10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.TbFanMinimum.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 10)";
				string caption = "Only number (0 -> 10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				this.TbFanMinimum.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Leave counterpart of the fan minimum KeyDown handler, with the same range, scaling and
		/// index 39.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.TbFanMinimum.Text) <= 10.0 ^ Convert.ToDouble(this.TbFanMinimum.Text) <= 0.0)
				{
					Monitor.Enter(this);
					long Buffer = Convert.ToInt64(Convert.ToDouble(this.TbFanMinimum.Text) * 100.0);
					SetMaskValue(65535L, Buffer, 39);
					this.lastvalue = this.TbFanMinimum.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 10)";
					string caption = "Only number (0 -> 10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.TbFanMinimum.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 10)";
				string caption = "Only number (0 -> 10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				this.TbFanMinimum.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Same checks and rounding as the overheat handlers, but writes the low byte (mask 255) at
		/// index 29.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort Buffer = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
					SetMaskValue(255L, (long)unchecked((ulong)Buffer), 29);
					this.lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Cb_Outputs_ManualDigitalHeat_Value.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualDigitalHeat_Value.Text = this.lastvalue;
			}
		}
		private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
		}
		/// <summary>
		/// Checking the box sets mask 8 at index 9, forces the digital heat text to "100" and
		/// writes 100 into the low byte at index 29. Unchecking clears only the bit and leaves the
		/// text and byte as they were.
		/// </summary>
		private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			// While allowwrite is false, a change of this checkbox writes nothing.
			if (this.allowwrite)
			{
				if (Chb_Outputs_ManualHeatDigitalOutput.Checked)
				{
					SetMaskValue(8L, 8L, 9);
					Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
					Monitor.Enter(this);
					// The text was just set to "100", so parsing it straight to Int64 gives 100.
					ushort Buffer = (ushort)Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text);
					SetMaskValue(255L, (long)unchecked((ulong)Buffer), 29);
					this.lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(8L, 0L, 9);
				}
			}
		}
		/// <summary>
		/// Mirrors the heat checkbox with mask 16 at index 9. When checked, it writes 100 shifted
		/// into the high byte at index 29 (25600, mask 65280). Unchecking clears only the bit.
		/// </summary>
		private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (Chb_Outputs_ManualCoolDigitalOutput.Checked)
				{
					SetMaskValue(16L, 16L, 9);
					Cb_Outputs_ManualDigitalCool_Value.Text = "100";
					Monitor.Enter(this);
					ushort Buffer = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
					SetMaskValue(65280L, (long)unchecked((ulong)Buffer), 29);
					this.lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(16L, 0L, 9);
				}
			}
		}
		/// <summary>
		/// Return-key version of the digital heat Leave handler. It writes the low byte at index 29
		/// after the same -0.1 to 100 check.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						ushort Buffer = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
						SetMaskValue(255L, (long)unchecked((ulong)Buffer), 29);
						this.lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Cb_Outputs_ManualDigitalHeat_Value.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualDigitalHeat_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the digital cool text so a rejected entry can be restored.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
		}
		/// <summary>
		/// Digital cool counterpart. It shares index 29 with digital heat but uses the high byte.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						// A value of 75 becomes 75 << 8 = 19200 (0x4B00), written under mask
						// 65280.
						ushort Buffer = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
						SetMaskValue(65280L, (long)unchecked((ulong)Buffer), 29);
						this.lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Cb_Outputs_ManualDigitalCool_Value.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualDigitalCool_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Toggles mask 8 at index 40. The RH handler below uses mask 16 at the same index, so the
		/// two display flags are separate bits of one value.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
				{
					SetMaskValue(8L, 8L, 40);
				}
				else
				{
					SetMaskValue(8L, 0L, 40);
				}
			}
		}
		/// <summary>
		/// Sets or clears mask 16 at index 40 according to the checkbox, only while allowwrite is
		/// set.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_RH.Checked)
				{
					SetMaskValue(16L, 16L, 40);
				}
				else
				{
					SetMaskValue(16L, 0L, 40);
				}
			}
		}
		private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void TbTempSensCorr_Enter(object sender, EventArgs e)
		{
		}
		private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbTempSensCorr_Leave(object sender, EventArgs e)
		{
		}
		private void TbTempStep_Enter(object sender, EventArgs e)
		{
		}
		private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbTempStep_Leave(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void CbQuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
		{
		}
		private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
		{
		}
		private void TbIconst_Enter(object sender, EventArgs e)
		{
		}
		private void TbIconst_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbIconst_Leave(object sender, EventArgs e)
		{
		}
		private void TbLongPushTime_Enter(object sender, EventArgs e)
		{
		}
		private void TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbLongPushTime_Leave(object sender, EventArgs e)
		{
		}
		private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
		{
		}
		private void TbPband_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbPband_Leave(object sender, EventArgs e)
		{
		}
		private void TbTimeSchedStep_Enter(object sender, EventArgs e)
		{
		}
		private void TbTimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbTimeSchedStep_Leave(object sender, EventArgs e)
		{
		}
		private void TbEditReturnTime_Enter(object sender, EventArgs e)
		{
		}
		private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbEditReturnTime_Leave(object sender, EventArgs e)
		{
		}
		private void TbShowTime_Enter(object sender, EventArgs e)
		{
		}
		private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbShowTime_Leave(object sender, EventArgs e)
		{
		}
		private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
		{
		}
		private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
		{
		}
		private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
		{
		}
		private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
		{
		}
		private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
		}
		private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
		}
		private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
		}
		private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
		}
		private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{
		}
		private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{
		}
		private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
		}
		private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
		}
		private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
		}
		private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
		}
		private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
		}
		private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
		}
		private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
		}
		private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
		}
		private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
		}
		private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
		}
		private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void TbManualovercool_Enter(object sender, EventArgs e)
		{
		}
		private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void TbManualovercool_Leave(object sender, EventArgs e)
		{
		}
		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
		{
		}
		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
		}
		private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
		{
		}
		private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
		{
		}
		private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The backlight combos share index 147 with one bit each: mode uses 1, LCD 2, knob 4 and
		/// afterglow 8. Here index 0 clears bit 8, and any other index, including -1 when nothing
		/// is selected, sets it.
		/// </summary>
		private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (Cb_Backlight_Afterglow.SelectedIndex == 0)
				{
					SetMaskValue(8L, 0L, 147);
				}
				else
				{
					SetMaskValue(8L, 8L, 147);
				}
			}
		}
		/// <summary>
		/// Unlike the other backlight combos, only indices 0 and 1 write. Index 0 clears bit 1 and
		/// index 1 sets it, while any other index leaves it unchanged.
		/// </summary>
		private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (Cb_Backlight_Mode.SelectedIndex == 0)
				{
					SetMaskValue(1L, 0L, 147);
				}
				if (Cb_Backlight_Mode.SelectedIndex == 1)
				{
					SetMaskValue(1L, 1L, 147);
				}
			}
		}
		/// <summary>
		/// Index 0 clears mask 2 at index 147, and every other index sets it.
		/// </summary>
		private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (Cb_Backlight_LCD.SelectedIndex == 0)
				{
					SetMaskValue(2L, 0L, 147);
				}
				else
				{
					SetMaskValue(2L, 2L, 147);
				}
			}
		}
		/// <summary>
		/// Index 0 clears mask 4 at index 147, and every other index sets it.
		/// </summary>
		private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (Cb_Backlight_Knob.SelectedIndex == 0)
				{
					SetMaskValue(4L, 0L, 147);
				}
				else
				{
					SetMaskValue(4L, 4L, 147);
				}
			}
		}
		/// <summary>
		/// The backlight Enter handlers save each box's text in the shared lastvalue field, like
		/// the other Enter handlers.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Backlight_LCDIntensityHight.Text;
		}
		private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Backlight_LCDIntensityLow.Text;
		}
		private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Backlight_LCDAfterglow.Text;
		}
		private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Backlight_KNOBIntensityHight.Text;
		}
		private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Backlight_KNOBIntensityLow.Text;
		}
		private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Backlight_KNOBAfterglow.Text;
		}
		/// <summary>
		/// Return sends the LCD high-intensity text to SetValueFromControl. Other keys send nothing
		/// until focus leaves.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Index 149 carries two backlight values: high intensity is passed with "LSB" and
				// low intensity with "MSB". Both use the bounds 0 and 100.
				SetValueFromControl(this.Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100);
			}
		}
		private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
		{
			// Leaving the box sends the same call as Return, so both paths write through
			// SetValueFromControl.
			SetValueFromControl(this.Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100);
		}
		private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Pairs with the high-intensity "LSB" value at index 149.
				SetValueFromControl(this.Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100);
			}
		}
		private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(this.Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100);
		}
		private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Afterglow uses index 151 with "LSB" and the wider bounds 0 to 255, a full byte,
				// instead of 0 to 100.
				SetValueFromControl(this.Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255);
			}
		}
		private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(this.Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255);
		}
		private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Knob intensities use index 150, with high intensity passed as "LSB".
				SetValueFromControl(this.Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100);
			}
		}
		private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(this.Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100);
		}
		/// <summary>
		/// Return on the knob low-intensity box sends its text to index 150 as "MSB", pairing with
		/// the "LSB" high-intensity value at the same index and using the bounds 0 and 100.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(this.Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100);
			}
		}
	}
}
