/*
 * Writes numeric settings typed into text boxes and combo boxes into masked register values. Enter
 * handlers save the control's text in the shared lastvalue field. Return key, Leave and
 * selection-change handlers pass the control to SetValueFromControl together with a register
 * number, a byte position, an allowed range and a scale factor. A valid value goes to
 * SetMaskValue; an invalid one is refused with a message box and the control's text goes back to
 * lastvalue.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_0092_fw_0120 : System.Windows.Forms.Form
	{
		private void TbSettingsMPTOnormal_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl (TbSettingsMPTOnormal, 23, "WORD", 0, 65535, 1.0);
		}

		private void TbSettingsMPTObroadcast_Enter(object sender, System.EventArgs e)
		{
			// Saved so that a rejected entry can be undone in SetValueFromControl.
			lastvalue = TbSettingsMPTObroadcast.Text ;
		}

		private void TbSettingsMPTObroadcast_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				SetValueFromControl (TbSettingsMPTObroadcast, 24, "WORD", 0, 65535, 1.0);
			}
		}

		private void TbSettingsMPTObroadcast_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl (TbSettingsMPTObroadcast, 24, "WORD", 0, 65535, 1.0);
		}

		private void TbSettingsMPCommandDelay_Enter(object sender, System.EventArgs e)
		{
			lastvalue =TbSettingsMPCommandDelay.Text;
		}

		private void TbSettingsMPCommandDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				SetValueFromControl (TbSettingsMPCommandDelay, 25, "WORD", 0, 65535, 1.0);
			}
		}

		private void TbSettingsMPCommandDelay_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl (TbSettingsMPCommandDelay, 25, "WORD", 0, 65535, 1.0);
		}

		private void CbMP8SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// With a scale factor of 0.01, an entry of 0.5 gives 0.5 / 0.01 = 50 as the stored
				// raw value, and the allowed range 0 to 100 applies to the entry as typed, not to
				// the raw value.
				SetValueFromControl (CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
			}
		}

		private void CbMP8SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetValueFromControl (CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
		}

		private void CbMP8SetpointmaxVmax_Enter(object sender, System.EventArgs e)
		{
			lastvalue=CbMP8SetpointMaxVmax.Text;
		}

		private void CbMP8SetpointmaxVmax_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl (CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
		}

		private void CbMP8SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				SetValueFromControl (CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
			}
		}

		private void CbMP8SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetValueFromControl (CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
		}

		/// <summary>
		/// The register number is 1-based; SetMaskValue receives it minus one, so register 1154
		/// becomes index 1153.
		/// </summary>
		private void SetValueFromControl(System.Windows.Forms.Control control, int reg, string pos, int min, int max, double koef)
		{
			System.UInt16 temp;
			try
			{
				// Text that cannot be parsed, such as an empty string, throws and is handled by
				// the catch block below.
				double t =Convert.ToDouble( control.Text);
				if (t >= min && t <= max)
				{
					if (pos == "MSB")
					{
						// For "MSB" the scaled value goes into the high byte; for example 3 << 8 =
						// 768 (0x0300), written under mask 0x00FF00.
						temp = (System.UInt16)(Convert.ToInt64(t / koef) << 8);
						SetMaskValue(0x00FF00,temp ,reg-1);
					}
					else
						if (pos == "LSB")
					{
						temp = (System.UInt16)Convert.ToInt64(t / koef);
						SetMaskValue(0x0000FF	,temp ,reg-1);
					}
						else
					{
						// Any position other than "MSB" or "LSB" writes all 16 bits with mask
						// 0x00FFFF.
						temp = (System.UInt16)Convert.ToInt64(t / koef);
						SetMaskValue(0x00FFFF,temp ,reg-1);
					}		

					// Once accepted, this text becomes the value to return to after a later
					// rejected entry.
					lastvalue=control.Text;
				}
				else
				{
					string helpBoxText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(helpBoxText, caption,buttons);
					control.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string helpBoxText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(helpBoxText, caption, buttons);
				control.Text = lastvalue;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form disposal runs whether or not disposing is true.
			base.Dispose( disposing );
		}
	}
}
