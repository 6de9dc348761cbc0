/*
 * Turns edits on a Windows Forms page of manual outputs and controller settings into SetMaskValue
 * calls that pass a bit mask, a value lined up with that mask, and a fixed target number (9, 29,
 * 39, 40 or 141). The checkbox handlers return at once while allowwrite is false. The numeric
 * boxes share one Enter/KeyDown/Leave cycle around the single lastvalue string. Enter saves the
 * text; Return or loss of focus parses, range-checks and scales it; rejected or unparsable text
 * shows a message box and is put back from lastvalue. Targets are shared: 9 takes enable bits 1, 8
 * and 16 plus the fan value in its high byte, and 29 takes the heat value in its low byte and the
 * cool value in its high byte.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFC013_fw_0019 : Form
	{
		/// <summary>
		/// Checking sets bit 1 of target 9 and forces the fan override to 100 in the high byte.
		/// Unchecking clears only that bit and sends nothing for the high byte.
		/// </summary>
		private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite) return;
			if (Chb_Outputs_ManualFan.Checked)
			{
				SetMaskValue(1, 1, 9);
				// The text is overwritten before it is read, so the write always carries 100: 100
				// << 8 is 25600 (0x6400), which lies wholly inside mask 65280 (0xFF00).
				Cb_Outputs_ManualOverFan_Value.Text = "100";
				// Holds the form's monitor across conversion, write and lastvalue update, so other
				// code locking the same form cannot interleave with them.
				lock (this)
				{
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
					SetMaskValue(65280, (long)((ulong)num), 9);
					lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
				}
			}
			else
			{
				SetMaskValue(1, 0, 9);
			}
		}

		/// <summary>
		/// Same pattern with enable bit 8 of target 9, but the forced 100 goes unshifted into
		/// target 29 under mask 255, the low byte.
		/// </summary>
		private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite) return;
			if (Chb_Outputs_ManualHeatDigitalOutput.Checked)
			{
				SetMaskValue(8, 8, 9);
				Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
				lock (this)
				{
					// Converts the string straight to Int64 with no double step, which parses here
					// because the text was just set to "100".
					ushort num = (ushort)Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text);
					SetMaskValue(255, (long)((ulong)num), 29);
					lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
				}
			}
			else
			{
				SetMaskValue(8, 0, 9);
			}
		}

		/// <summary>
		/// Enable bit 16 of target 9. The forced 100 is shifted into the high byte of target 29
		/// (mask 65280), the byte beside the heat value.
		/// </summary>
		private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite) return;
			if (Chb_Outputs_ManualCoolDigitalOutput.Checked)
			{
				SetMaskValue(16, 16, 9);
				Cb_Outputs_ManualDigitalCool_Value.Text = "100";
				lock (this)
				{
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
					SetMaskValue(65280, (long)((ulong)num), 29);
					lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
				}
			}
			else
			{
				SetMaskValue(16, 0, 9);
			}
		}

		/// <summary>
		/// Validates and writes the heat value only on Return; every other key returns before any
		/// parsing.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return) return;
				// The XOR accepts values in (-0.1, 100]: for -5 both sides are true, giving false;
				// for 50 only the left holds, giving true; for 150 neither holds, giving false.
				if(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
				{
					lock (this)
					{
						// Convert.ToInt64 rounds to nearest with halves to even, so 42.5 becomes
						// 42 and -0.05 becomes 0; any accepted value fits one byte.
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
						SetMaskValue(255, (long)((ulong)num), 29);
						lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
					}
				}
				else
				{
					// Rejected values write nothing; after the message the text reverts to
					// whatever lastvalue held.
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);

					Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus so a rejected edit can be restored.
		/// </summary>
		private void TbRHCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = TbRHCorr.Text;
		}

		private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return) return;
				// ±327.67 times 100 is ±32767, the span of a signed 16-bit number. The & evaluates
				// both conversions, and either throws on bad text.
				if (Convert.ToDouble(TbRHCorr.Text) <= 327.67 & Convert.ToDouble(TbRHCorr.Text) >= -327.67)
				{
					lock (this)
					{
						// No ushort cast here, so a negative entry stays negative: -1.5 becomes
						// -150, passed with mask 65535 to target 141.
						long num = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100.0);
						SetMaskValue(65535, num, 141);
						lastvalue = TbRHCorr.Text;
					}
				}
				else
				{
					string text = "Only number (-327.67 ->327.67)";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					TbRHCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-327.67 ->327.67)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				TbRHCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the KeyDown check on loss of focus, so a value already confirmed with Return is
		/// validated and written a second time when focus moves on.
		/// </summary>
		private void TbRHCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbRHCorr.Text) <= 327.67 & Convert.ToDouble(TbRHCorr.Text) >= -327.67)
				{
					lock (this)
					{
						long num = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100.0);
						SetMaskValue(65535, num, 141);
						lastvalue = TbRHCorr.Text;
					}
				}
				else
				{
					string text = "Only number (-327.67 ->327.67)";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					TbRHCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-327.67 ->327.67)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				TbRHCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Sets or clears bit 8 of target 40 to match the checkbox.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite) return;
			if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
			{
				SetMaskValue(8, 8, 40);
			}
			else
			{
				SetMaskValue(8, 0, 40);
			}
		}

		/// <summary>
		/// Bit 16 of target 40, handled like the temperature-correction flag.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite) return;
			if (Chb_ControllerSettings_ShowMode_RH.Checked)
			{
				SetMaskValue(16, 16, 40);
			}
			else
			{
				SetMaskValue(16, 0, 40);
			}
		}

		/// <summary>
		/// Same check and low-byte write as the heat KeyDown, run on loss of focus without a key
		/// test.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
				{
					lock (this)
					{
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
						SetMaskValue(255, (long)((ulong)num), 29);
						lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
					}
				}
				else
				{
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);

					Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the heat text on focus for the revert path.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
		}

		/// <summary>
		/// Saves the cool text on focus for the revert path.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
		}

		/// <summary>
		/// Same (-0.1, 100] test and rounding as the heat box, but the result is shifted left 8
		/// bits: 60 becomes 15360 (0x3C00), matching mask 65280 on target 29.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return) return;
				if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
				{
					lock (this)
					{
						ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
						SetMaskValue(65280, (long)((ulong)num), 29);
						lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
					}
				}
				else
				{
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the cool check and high-byte write again on loss of focus.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
				{
					lock (this)
					{
						ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
						SetMaskValue(65280, (long)((ulong)num), 29);
						lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
					}
				}
				else
				{
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Accepts 0 to 10 inclusive and scales by 100, so 2.5 becomes 250 and 10 becomes 1000,
		/// within ushort, written with mask 65535 to target 39.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return) return;
				if (Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) <= 10 & Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) >= 0)
				{
					lock (this)
					{
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) * 100.0);
						SetMaskValue(65535, (long)((ulong)num), 39);
						lastvalue = Tb_ControllerSettings_FanMinimum.Text;
					}
				}
				else
				{
					string text = "Only number (0 -> 10,00)";
					string caption = "Only number (0 -> 10,00)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_FanMinimum.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 10,00)";
				string caption = "Only number (0 -> 10,00)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_FanMinimum.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the fan-minimum check and write again when focus leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) <= 10 & Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) >= 0)
				{
					lock (this)
					{
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) * 100.0);
						SetMaskValue(65535, (long)((ulong)num), 39);
						lastvalue = Tb_ControllerSettings_FanMinimum.Text;
					}
				}
				else
				{
					string text = "Only number (0 -> 10,00)";
					string caption = "Only number (0 -> 10,00)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_FanMinimum.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 10,00)";
				string caption = "Only number (0 -> 10,00)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_FanMinimum.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the fan-minimum text on focus for the revert path.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_FanMinimum.Text;
		}

		/// <summary>
		/// Disposes the designer's component container only on an explicit dispose and only if it
		/// exists, then lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
