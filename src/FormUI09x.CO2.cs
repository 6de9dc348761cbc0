/*
 * Validates the numbers typed into the CO2 text boxes and passes them to SetMaskValue as a mask, a
 * value and a third argument; the combo box and check box handlers do the same with fixed bit
 * patterns. A text box commits either on Return in KeyDown or when focus leaves it, and both paths
 * run the same check. The shared field lastvalue holds the text to restore after bad input. Enter
 * handlers set it when focus arrives, and each successful write updates it. The combo box and
 * check box handlers write only while allowwrite is true.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio 
{
	public partial class FormUI09x : Form
	{
		/// <summary>
		/// Acts only on Return. Any other key leaves the text unvalidated until Return is pressed
		/// or focus leaves.
		/// </summary>
		private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when the value is between 0 and 65535. For -5 both
					// sides are true, giving false; for 70000 both are false, also false; for 100
					// only the left side holds.
					if (((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535)
						^ (Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0)))
					{
						// Holds the form's monitor around the write and the lastvalue update, so
						// other code that locks on this form cannot interleave with them.
						Monitor.Enter(this);
						// Convert.ToInt64 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
						// The range check above keeps the UInt16 cast from wrapping.
						UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
						SetMaskValue(65535, val, 202);
						lastvalue = Tb_CO2_0percentCO2.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The result is not used; the dialog only blocks until the user presses
						// OK.
						DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
						// Restores the last accepted or entered text so the box never shows a
						// value that was not written.
						Tb_CO2_0percentCO2.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_0percentCO2.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the Return logic when focus leaves, so clicking away also commits or reverts the
		/// text.
		/// </summary>
		private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535)
					^ (Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0)))
				{
					Monitor.Enter(this);
					UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
					SetMaskValue(65535, val, 202);
					lastvalue = Tb_CO2_0percentCO2.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
					Tb_CO2_0percentCO2.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_0percentCO2.Text = lastvalue;
			}
		}
		/// <summary>
		/// Records the text on focus so a rejected edit can fall back to it.
		/// </summary>
		private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_CO2corr.Text;
		}
		private void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// True only when the value is above -32766 and at most 32767. For -32766 both
					// comparisons are true and the XOR is false; for -100 only the left side
					// holds.
					if (((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767)
						^ (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)))
					{
						Monitor.Enter(this);
						// Kept as a signed long rather than UInt16, so negative corrections reach
						// SetMaskValue with their sign.
						long val = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
						SetMaskValue(65535, val, 203);
						lastvalue = Tb_CO2_CO2corr.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
						Tb_CO2_CO2corr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
				Tb_CO2_CO2corr.Text = lastvalue;
			}
		}
		private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767)
					^ (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)))
				{
					Monitor.Enter(this);
					long val = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
					SetMaskValue(65535, val, 203);
					lastvalue = Tb_CO2_CO2corr.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
					Tb_CO2_CO2corr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
				Tb_CO2_CO2corr.Text = lastvalue;
			}
		}
		private void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_CO2set.Text;
		}
		private void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535)
						^ (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0)))
					{
						Monitor.Enter(this);
						UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
						// Same 0..65535 check as the 0% box, but the third argument is 69.
						SetMaskValue(65535, val, 69);
						lastvalue = Tb_CO2_CO2set.Text;
						Monitor.Exit(this);
					}
					else
					{

						DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
						Tb_CO2_CO2set.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_CO2set.Text = lastvalue;
			}
		}
		private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535)
					^ (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0)))
				{
					Monitor.Enter(this);
					UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
					SetMaskValue(65535, val, 69);
					lastvalue = Tb_CO2_CO2set.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
					Tb_CO2_CO2set.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_CO2set.Text = lastvalue;
			}
		}
		private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				// "%" clears the bit selected by mask 32, and any other text sets it. Both calls
				// use the settings field as the third argument.
				if (Cb_CO2_OperationMode.Text == "%")
				{
					SetMaskValue(32, 0, settings);
				}
				else
				{
					SetMaskValue(32, 32, settings);
				}
			}
		}
		private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_CO2Hysteresis.Text;
		}
		private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0..255, the range of the low 8 bits that the 255 mask writes.
					if (((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255)
						^ (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0)))
					{
						Monitor.Enter(this);
						long val = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
						// Writes under mask 255 with third argument 5. The DO1 handler also uses 5
						// but with mask 768, so the two masks cover different bits.
						SetMaskValue(255, val, 5);
						lastvalue = Tb_CO2_CO2Hysteresis.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
						Tb_CO2_CO2Hysteresis.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
				Tb_CO2_CO2Hysteresis.Text = lastvalue;
			}
		}
		private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255)
					^ (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0)))
				{
					Monitor.Enter(this);
					long val = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
					SetMaskValue(255, val, 5);
					lastvalue = Tb_CO2_CO2Hysteresis.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
					Tb_CO2_CO2Hysteresis.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
				Tb_CO2_CO2Hysteresis.Text = lastvalue;
			}
		}
		private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				// Maps the four choices onto the two bits of mask 768: Remote 0, CO2stat 256,
				// Thermostat 512, Hygrostat 768. Any other text writes nothing.
				if (Cb_CO2_DO1settings.Text == "Remote")
				{
					SetMaskValue(768, 0, 5);
				}
				else if (Cb_CO2_DO1settings.Text == "CO2stat")
				{
					SetMaskValue(768, 256, 5);
				}
				else if (Cb_CO2_DO1settings.Text == "Thermostat")
				{
					SetMaskValue(768, 512, 5);
				}
				else if (Cb_CO2_DO1settings.Text == "Hygrostat")
				{
					SetMaskValue(768, 768, 5);
				}
			}
		}
		private void Chb_Settings_WriteProtect_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				// Checked sets the bit of mask 16 and unchecked clears it, again under the
				// settings argument.
				if (Chb_Settings_WriteProtect_Enable.Checked)
				{
					SetMaskValue(16, 16, settings);
				}
				else
				{
					SetMaskValue(16, 0, settings);
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			// Disposes the components container only on an explicit Dispose call, not during
			// finalization, and then lets the base form release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
