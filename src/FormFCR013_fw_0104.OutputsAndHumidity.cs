/*
 * Validates numbers typed into the form's text and combo boxes and writes them into 16-bit
 * register slots through SetMaskValue, which takes a bit mask, the new bits and a register index.
 * Depending on the field, a value is committed when Return is pressed in KeyDown, when focus
 * leaves, or both. Enter handlers save the current text in the shared lastvalue field, so a
 * rejected entry can be restored after a message box. Byte-sized settings are shifted into the
 * high byte under mask 0xFF00, while the humidity correction fills all 16 bits. The manual fan
 * checkbox toggles bit 0 of the same register that holds the fan level. Direct writes run between
 * Monitor.Enter and Monitor.Exit on the form instance, and the Tb_Backlight_ handlers go through
 * SetValueFromControl, which subtracts one from the register number it is given.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFCR013_fw_0104 : Form
	{
		#region -- Tb_Backlight_KNOBIntensityLow --
		/// <summary>
		/// On Leave, accepts 0 to 100 and writes it to the high byte of register index 144, because
		/// SetValueFromControl turns 145 into 144.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl((TextBox) Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
		}
		#endregion
		#region -- Tb_Backlight_KNOBAfterglow --
		private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Return commits here; other keys are ignored. The afterglow range is 0 to 255,
			// written to the high byte of index 145.
			if(e.KeyCode == Keys.Return)
			{
				SetValueFromControl((TextBox) Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
			}
		}
		/// <summary>
		/// Runs the same range check and write as the Return key when focus leaves the box.
		/// </summary>
		private void Tb_Backlight_KNOBAfterglow_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl((TextBox) Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
		}
		#endregion

        #region -- Cb_Outputs_ManualDigitalCool_Value --
		private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100)^(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1))
				{
					// Start of exclusion area
					System.Threading.Monitor.Enter(this);

					// Convert.ToInt64 rounds to nearest, so -0.05 becomes 0. Shifting by 8 moves
					// the value into the high byte, so 40 becomes 0x2800 (10240), and mask 0xFF00
					// writes it to register 29 without touching the low byte.
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))<<8);
                    this.SetMaskValue(0xFF00, value, 29);
					// Records the accepted text so the next rejection rolls back to it.
					lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
					// End of exclusion area
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);
					// Restores whatever lastvalue last held; no register is written on this path.
					Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				// A parse failure gets the same message and rollback as an out-of-range number.
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}
		#endregion

        #region -- Tb_ControllerSettings_ChangeOverPeriod --
		/// <summary>
		/// Saves the text when the box gets focus, so a rejected edit in KeyDown or Leave can be
		/// rolled back to it.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
		}
		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Bounds are inclusive from 1 to 255, so 0 is rejected here, unlike the 0 to
					// 100 fields.
					if((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
					{
						// Start of exclusion area
						System.Threading.Monitor.Enter(this);
						// 255 shifts to 0xFF00 (65280), the largest result that still fits the
						// ushort cast, and goes to the high byte of register 42.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text))<<8);
						this.SetMaskValue(0xFF00, value, 42);
						lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
						// End of exclusion area
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (1 -> 255)";
						string caption = "Change over period";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// Displays the MessageBox.
						result = MessageBox.Show(message, caption, buttons);
						Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				string message = "Only number (1 -> 255)";
				string caption = "Change over period";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the KeyDown check and write when focus leaves, whatever keys were pressed.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
				{
					// Start of exclusion area
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text))<<8);
					this.SetMaskValue(0xFF00, value, 42);
					lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
					// End of exclusion area
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (1 -> 255)";
					string caption = "Change over period";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				string message = "Only number (1 -> 255)";
				string caption = "Change over period";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}
		#endregion

        #region cb_Outputs_ManualOverFan_Value
		private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the same XOR range test as the digital cool field: it accepts values above
				// -0.1 through 100.
				if((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100)^(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
				{
					// Start of exclusion area
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))<<8);
					// The high byte of register 9 holds the fan level, and bit 0 of the same
					// register is the on/off flag set by the checkbox handler.
					this.SetMaskValue(0xFF00, value,9);
					lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);
					Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
			}
		}
		private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
		}
		private void Chb_Outputs_ManualFan_CheckedChanged(object sender, System.EventArgs e)
		{
			// Nothing is written while allowwrite is false, so checkbox changes in that state
			// leave the registers untouched.
			if(allowwrite == true)
			{

				if(Chb_Outputs_ManualOverFan.Checked == true)
				{
                    // Sets only bit 0 of register 9; the level byte is written separately below.
                    this.SetMaskValue(0x0001, 0x0001, 9);//on 

					// Forces the level to full: the text "100" becomes 100<<8 = 0x6400 (25600) in
					// the high byte, and lastvalue is updated to match.
					Cb_Outputs_ManualOverFan_Value.Text = "100";
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))<<8);
					this.SetMaskValue(0xFF00, value,9);
					lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					// Clears bit 0 only, so the high-byte level keeps whatever value was last
					// written.
					this.SetMaskValue(0x0001, 0x0000,9);//off
                    
                }
			}
		}
		private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Return commits with the same range test and rollback as Leave.
				if(e.KeyCode == Keys.Return)
				{
					if((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100)^(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
					{
						// Start of exclusion area
						System.Threading.Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))<<8);
						this.SetMaskValue(0xFF00, value,9);
						lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// Displays the MessageBox.
						result = MessageBox.Show(message, caption, buttons);
						Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
			}
		}
		#endregion

        #region TbRHCorr
		private void TbRHCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TbRHCorr.Text;
		}
		private void TbRHCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The limits of ±327.67 scaled by 100 give ±32767, the range of a signed
					// 16-bit number.
					if((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
					{
						// Start of exclusion area
						System.Threading.Monitor.Enter(this);
						// Scales to hundredths and rounds to nearest: 12.34 gives 1234 and -0.5
						// gives -50. Mask 0xFFFF replaces all 16 bits of register 141.
						long value = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
						this.SetMaskValue(0xFFFF, value,141);
						lastvalue = TbRHCorr.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-327.67 ->327.67)";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// Displays the MessageBox.
						result = MessageBox.Show(message, caption, buttons);
						TbRHCorr.Text = lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				string message = "Only number (-327.67 ->327.67)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				TbRHCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave runs the same validation, scaling and write as the Return key.
		/// </summary>
		private void TbRHCorr_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
				{
					// Start of exclusion area
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
					this.SetMaskValue(0xFFFF, value,141);
					lastvalue = TbRHCorr.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-327.67 ->327.67)";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);
					TbRHCorr.Text = lastvalue;
				}
			}
			catch(Exception ex)
			{
				string message = "Only number (-327.67 ->327.67)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				TbRHCorr.Text = lastvalue;
			}
		}
		#endregion

        #region -- SetControlValueFromControl --
		/// <summary>
		/// Shared validator that accepts min to max inclusive, places the value according to pos,
		/// and writes to register reg - 1. The shifted value is kept in the ushortvalue field, and
		/// on success the text becomes the new lastvalue.
		/// </summary>
		private void SetValueFromControl(System.Windows.Forms.TextBox control, int reg, string pos, int min, int max)
		{
			try
			{
				if((Convert.ToDouble(control.Text) >= min) & (Convert.ToDouble(control.Text) <= max))
				{
					double temp = Convert.ToDouble(control.Text);
					// MSB shifts the value into bits 8 to 15 under mask 0xFF00, so 100 becomes
					// 0x6400.
					if (pos == "MSB")
					{
						ushortvalue = (ushort)(Convert.ToInt64(temp)<<8);
						this.SetMaskValue(0xFF00, ushortvalue, reg - 1);
					}
					else if(pos == "LSB")
					{
						// LSB keeps the value in bits 0 to 7 under mask 0x00FF, leaving the high
						// byte intact.
						ushortvalue = (ushort)Convert.ToInt64(temp);
						this.SetMaskValue(0x00FF, ushortvalue, reg - 1);
					}
					else
					{
						// Any other pos string writes the whole 16-bit register.
						ushortvalue = (ushort)Convert.ToInt64(temp);
						this.SetMaskValue(0xFFFF, ushortvalue, reg - 1);
					}
					lastvalue = control.Text;
				}
				else
				{
					// Message and caption are built from the limits, for example "Only number (0
					// -> 255)".
					string message = "Only number (" + min + " -> " + max + ")";
					string caption = "Only number (" + min + " -> " + max + ")";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);
					control.Text = lastvalue;
				}

			}
			catch(Exception ex)
			{
				// Parse errors show the same range message and restore lastvalue into the box.
				string message = "Only number (" + min + " -> " + max + ")";
				string caption = "Only number (" + min + " -> " + max + ")";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
				control.Text = lastvalue;
			}
		}
		#endregion

		/// <summary>
		/// Disposes the components container only when disposing is true and the container exists,
		/// then lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
