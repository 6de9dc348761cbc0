/*
 * Turns this form's manual-output and controller-setting controls into masked writes through
 * SetMaskValue, each given a mask, a value and an index. The checkbox handlers set or clear one
 * flag bit. Checking a manual output also writes a default level of 100 into one byte at another
 * index. The text fields share one cycle: Enter saves the text in lastvalue; the Return key or
 * Leave parses, range-checks, scales or shifts and writes it, then updates lastvalue; a rejected
 * or unparsable entry shows a message box and puts the saved text back. Each write and its
 * lastvalue update run together inside lock(this).
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class FormFC013_fw_0104 : Form
	{
		/// <summary>
		/// Only the checkbox handlers read this flag. While it is false, a change to Checked writes
		/// nothing, so Checked can be set without sending anything. The text field handlers ignore
		/// it.
		/// </summary>
		private bool allowwrite = false;
		private TextBox Cb_Outputs_ManualOverFan_Value;
		private CheckBox Chb_Outputs_ManualOverFan;
		private TextBox Cb_Outputs_ManualDigitalCool_Value;
		private TextBox Cb_Outputs_ManualDigitalHeat_Value;
		private CheckBox Chb_Outputs_ManualHeatDigitalOutput;
		private CheckBox Chb_Outputs_ManualCoolDigitalOutput;
		private TextBox Tb_ControllerSettings_FanMinimum;
		private TextBox TbRHCorr;
		private CheckBox Chb_ControllerSettings_ShowMode_RH;
		private CheckBox Chb_ControllerSettings_ShowMode_TempCorr;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Checking sets bit 0x01 at index 9, forces the level box to 100 and writes that level
		/// into the upper byte at index 9. For example, 100 &lt;&lt; 8 = 25600 (0x6400), passed
		/// with mask 0xFF00. Unchecking clears only bit 0x01 and leaves the written level as it
		/// was.
		/// </summary>
		private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite == true)
			{
				if(Chb_Outputs_ManualOverFan.Checked == true)
				{
					SetMaskValue(1,1,9);

					Cb_Outputs_ManualOverFan_Value.Text = "100";
					lock(this)
					{
						ushort value;
						// The text is parsed as a double, rounded to a whole number and shifted up
						// eight bits so it sits under the 0xFF00 mask. The ushort cast keeps the
						// low 16 bits.
						value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))<<8);
						SetMaskValue(0xFF00,(long)value,9);
						lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
					}
				}
				else
				{
					SetMaskValue(1,0,9);
				}
			}
		}
		/// <summary>
		/// Same flow as the fan checkbox, but the flag is bit 0x08 at index 9. The level goes
		/// unshifted to the lower byte at index 29 with mask 0x00FF, so 100 is passed as 0x0064.
		/// </summary>
		private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite == true)
			{
				if(Chb_Outputs_ManualHeatDigitalOutput.Checked == true)
				{
					SetMaskValue(8,8,9);
					Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
					lock(this)
					{
						ushort value;
						// This is parsed straight as an integer, without the double step the other
						// handlers use. The text was just set to "100", so this reads 100.
						value = (ushort)System.Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text);
						SetMaskValue(0x00FF,(long)value,29);
						lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
					}
				}
				else
				{
					SetMaskValue(8,0,9);
				}
			}
		}

		/// <summary>
		/// The flag is bit 0x10 at index 9. The level goes into the upper byte at index 29, the
		/// same index whose lower byte the heat level uses, so masks 0x00FF and 0xFF00 split that
		/// value between the two levels.
		/// </summary>
		private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite == true)
			{
				if(Chb_Outputs_ManualCoolDigitalOutput.Checked == true)
				{
					SetMaskValue(0x10,0x10,9);
					Cb_Outputs_ManualDigitalCool_Value.Text = "100";
					lock(this)
					{
						ushort value;
						value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))<<8);
						SetMaskValue(0xFF00,(long)value,29);
						lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
					}
				}
				else
				{
					SetMaskValue(0x10,0,9);
				}
			}
		}
		/// <summary>
		/// Saves the text on focus so the KeyDown and Leave handlers can put it back after a
		/// rejected entry.
		/// </summary>
		private void TbRHCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = TbRHCorr.Text;
		}
		/// <summary>
		/// Only the Return key commits; other keys do nothing here. The range ±327.67 times 100
		/// gives ±32767, the limits of a signed 16-bit number. For example, 1.5 becomes 150 and
		/// -2.25 becomes -225, written with mask 0xFFFF at index 141.
		/// </summary>
		private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if(System.Convert.ToDouble(TbRHCorr.Text) <= 327.67 && System.Convert.ToDouble(TbRHCorr.Text) >= -327.67)
					{
						lock(this)
						{
							long tmp_x;
							// Convert.ToInt64 rounds to the nearest whole number, with halves
							// going to even, so digits past the second decimal are rounded away
							// rather than cut off.
							tmp_x=System.Convert.ToInt64(System.Convert.ToDouble(TbRHCorr.Text)*100);
							SetMaskValue(0xFFFF,tmp_x,141);
							lastvalue = TbRHCorr.Text;
						}
					}
					else
					{							
						string text = "Only number (-327.67 ->327.67)";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
						TbRHCorr.Text = lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (-327.67 ->327.67)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				TbRHCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the KeyDown check and write with no key test whenever focus leaves, so a value
		/// already committed with Return is sent again on leaving.
		/// </summary>
		private void TbRHCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(TbRHCorr.Text) <= 327.67 && System.Convert.ToDouble(TbRHCorr.Text) >= -327.67)
				{
					lock(this)
					{
						long tmp_x;
						tmp_x=System.Convert.ToInt64(System.Convert.ToDouble(TbRHCorr.Text)*100);
						SetMaskValue(0xFFFF,tmp_x,141);
						lastvalue = TbRHCorr.Text;
					}
				}
				else
				{							
					string text = "Only number (-327.67 ->327.67)";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
					TbRHCorr.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (-327.67 ->327.67)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				TbRHCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Sets or clears bit 0x08 at index 40 to match the checkbox. Only the 0x08 mask is passed,
		/// so no other bit is part of this write.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite == true)
			{
				if(Chb_ControllerSettings_ShowMode_TempCorr.Checked == true)
				{
					SetMaskValue(0x08,0x08,40);
				}
				else
				{
					SetMaskValue(0x08,0,40);
				}
			}
		}
		/// <summary>
		/// Same as the TempCorr checkbox, but for bit 0x10 at index 40.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite == true)
			{
				if(Chb_ControllerSettings_ShowMode_RH.Checked == true)
				{
					SetMaskValue(0x10,0x10,40);
				}
				else
				{
					SetMaskValue(0x10,0,40);
				}
			}
		}
		/// <summary>
		/// The XOR of two tests accepts -0.1 &lt; x &lt;= 100. For 50, the first test is true and
		/// the second false, so it passes. For -1 both are true, and for 150 both are false, so
		/// both are rejected. An accepted value is rounded and written unshifted to the lower byte
		/// at index 29.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
				{
					lock(this)
					{
						ushort value;
						// A value such as -0.05 passes the check and rounds to 0, so the written
						// byte stays within 0 to 100.
						value = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
						SetMaskValue(0x00FF,value,29);
						lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
					}
				}
				else
				{							
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
					// Restores the text saved on Enter, so the box shows the last accepted or
					// original value again.
					Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
			}
		}
		private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
		}
		/// <summary>
		/// Return-key counterpart of the Leave handler above, with the same range test and
		/// lower-byte write at index 29.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
					{
						lock(this)
						{
							ushort value;
							value = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
							SetMaskValue(0x00FF,value,29);
							lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
						}
					}
					else
					{							
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
						Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
			}
		}
		private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
		}
		/// <summary>
		/// Return-key commit of the cool level. It uses the same range test as the heat field, but
		/// the rounded value is shifted eight bits into the upper byte at index 29, so 75 becomes
		/// 19200 (0x4B00).
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
					{
						lock(this)
						{
							ushort value;
							value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))<<8);
							SetMaskValue(0xFF00,value,29);
							lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
						}
					}
					else
					{							
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
						Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave counterpart of the cool KeyDown handler. It runs whenever focus moves away and
		/// writes the same upper byte at index 29.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
				{
					lock(this)
					{
						ushort value;
						value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))<<8);
						SetMaskValue(0xFF00,value,29);
						lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
					}
				}
				else
				{							
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
					Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}
		/// <summary>
		/// Accepts 0 to 10.00 and stores it times 100 with mask 0xFFFF at index 39. For example,
		/// 2.5 becomes 250 and 10 becomes 1000, well inside a ushort.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) <= 10.00 && System.Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) >= 0)
					{
						lock(this)
						{
							ushort value;
							// Multiplying by 100 before rounding keeps two decimals. For example,
							// 0.125 gives 12.5, which rounds to even as 12.
							value = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)*100);
							SetMaskValue(0xFFFF,value,39);
							lastvalue = Tb_ControllerSettings_FanMinimum.Text;
						}
					}
					else
					{							
						string text = "Only number (0 -> 10,00)";
						string caption = "Only number (0 -> 10,00)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
						Tb_ControllerSettings_FanMinimum.Text = lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (0 -> 10,00)";
				string caption = "Only number (0 -> 10,00)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				Tb_ControllerSettings_FanMinimum.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave counterpart of the fan-minimum KeyDown handler, with the same 0 to 10.00 check and
		/// write at index 39.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) <= 10.00 && System.Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text) >= 0)
				{
					lock(this)
					{
						ushort value;
						value = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)*100);
						SetMaskValue(0xFFFF,value,39);
						lastvalue = Tb_ControllerSettings_FanMinimum.Text;
					}
				}
				else
				{							
					string text = "Only number (0 -> 10,00)";
					string caption = "Only number (0 -> 10,00)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
					Tb_ControllerSettings_FanMinimum.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				string text = "Only number (0 -> 10,00)";
				string caption = "Only number (0 -> 10,00)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(text,caption,buttons);
				Tb_ControllerSettings_FanMinimum.Text = lastvalue;
			}
		}
		/// <summary>
		/// Records the text on focus so the fan-minimum handlers can restore it after a rejected
		/// entry.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_FanMinimum.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on the Dispose() path, when disposing is
			// true. The base call runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
