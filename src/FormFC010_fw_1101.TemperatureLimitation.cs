/*
 * Validates user-entered controller settings and passes each one to SetMaskValue as a mask, a
 * value and a numeric target. The text boxes share the lastvalue field: each Enter handler records
 * the current text, and a successful write updates it. A rejected or unparsable entry shows a
 * message box and restores that text. Temperature limits are committed by the Enter key or on
 * leaving the box, scaled by 100 and written with mask 0xFFFF to target 29 for heating or 39 for
 * cooling. The radio buttons toggle single bits of target 28, but only while allowwrite is set.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;

#endregion

namespace Caldelio
{
	public partial class FormFC010_fw_1101 : Form
	{
		//*************************************************************************************
		//      P R I V A T E
		//*************************************************************************************
		#region GUI Events

		private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
		{
			try
			{
				// kontrola 0-255	
				if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
				{
					// Locking on the form instance keeps the write and the lastvalue update
					// together against other code that locks on the same object.
					Monitor.Enter(this);
					try
					{
					// The whole number goes into the high byte. Convert.ToInt64 rounds the double
					// to the nearest integer, so 10 becomes 10 << 8 = 2560 (0x0A00), which matches
					// the 0xFF00 mask passed next.
					var writeValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
					SetMaskValue(0xFF00, writeValue, 37);
					lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else // v opačném případě hlášku o zadání hodnoty mimo stanovený rozsah, návrat k poslední hodnotě
				{
					string msg = "Only number (0 -> 255)";
					string title = "Presence off delay";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result = MessageBox.Show(msg, title, buttons);
					// Puts back the text recorded on Enter or by the last successful write.
					Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string msg = "Only number (0 -> 255)";
				string title = "Presence off delay";
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				DialogResult result = MessageBox.Show(msg, title, buttons);
				Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
			}
		}

		/// <summary>
		/// Records the text on focus so a rejected edit can be undone. All boxes in this file share
		/// lastvalue, so it holds this box's text only until another box is entered.
		/// </summary>
		private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
		}

		/// <summary>
		/// Checked Logical clears bit 0x0040 of target 28, and unchecked sets it. When allowwrite
		/// is false, the change stays on screen only.
		/// </summary>
		private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_SettingsStates_InputLevel_Logical.Checked == true)
				{
					SetMaskValue(0x0040, 0x0000, 28);
				}
				else
				{
					SetMaskValue(0x0040, 0x0040, 28);
				}
			}

		}

		/// <summary>
		/// Bit 0x0020 of target 28 follows the Enable button: set when checked, cleared when not.
		/// </summary>
		private void Rb_ControllerSettings_Limitation_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				// Limitation enable
				if (Rb_ControllerSettings_Limitation_Enable.Checked == true)
				{
					SetMaskValue(0x0020, 0x0020, 28);
				}
				else
				{
					SetMaskValue(0x0020, 0x0000, 28);
				}

			}
		}

		private void Tb_Temperature_LimitationHeatTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_LimitationHeatTemp.Text;
		}

		/// <summary>
		/// Lets the Enter key commit the heating limit without leaving the box. Any other key falls
		/// through with nothing done.
		/// </summary>
		private void Tb_Temperature_LimitationHeatTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The XOR is true only when exactly one comparison holds, which means above
					// -200 and at most 199.99. For example, 25.5 passes (true, false), -250 fails
					// (true, true) and 300 fails (false, false).
					if ((Convert.ToDouble(Tb_Temperature_LimitationHeatTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_LimitationHeatTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						// Stored in hundredths, rounded to the nearest integer: 25.5 becomes 2550
						// and -12.34 becomes -1234. The value is written over the full 16-bit
						// mask.
						var writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_LimitationHeatTemp.Text) * 100);
						SetMaskValue(0xFFFF, writeValue, 29);
						lastvalue = Tb_Temperature_LimitationHeatTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string msg = "Only number (-199,99 -> +199,99)";
						string title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;

						DialogResult result = MessageBox.Show(msg, title, buttons);

						Tb_Temperature_LimitationHeatTemp.Text = lastvalue;

					}
				}
			}
			catch (Exception ex)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				DialogResult result = MessageBox.Show(msg, title, buttons);

				Tb_Temperature_LimitationHeatTemp.Text = lastvalue;
			}

		}

		/// <summary>
		/// Runs the same check and write as the Enter key path when focus leaves the box, so a
		/// value already committed by Enter is written again on leaving.
		/// </summary>
		private void Tb_Temperature_LimitationHeatTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				// kontrola -199,99 +199,99							
				if ((Convert.ToDouble(Tb_Temperature_LimitationHeatTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_LimitationHeatTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					var writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_LimitationHeatTemp.Text) * 100);
					SetMaskValue(0xFFFF, writeValue, 29);
					lastvalue = Tb_Temperature_LimitationHeatTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result = MessageBox.Show(msg, title, buttons);

					Tb_Temperature_LimitationHeatTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				DialogResult result = MessageBox.Show(msg, title, buttons);

				Tb_Temperature_LimitationHeatTemp.Text = lastvalue;
			}
		}

		private void Tb_Temperature_LimitationCoolTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_LimitationCoolTemp.Text;
		}

		/// <summary>
		/// Mirrors the heating handlers but writes the cooling limit to target 39.
		/// </summary>
		private void Tb_Temperature_LimitationCoolTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if ((Convert.ToDouble(Tb_Temperature_LimitationCoolTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_LimitationCoolTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						var writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_LimitationCoolTemp.Text) * 100);
						SetMaskValue(0xFFFF, writeValue, 39);
						lastvalue = Tb_Temperature_LimitationCoolTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string msg = "Only number (-199,99 -> +199,99)";
						string title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;

						DialogResult result = MessageBox.Show(msg, title, buttons);

						Tb_Temperature_LimitationCoolTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				DialogResult result = MessageBox.Show(msg, title, buttons);

				Tb_Temperature_LimitationCoolTemp.Text = lastvalue;
			}
		}

		private void Tb_Temperature_LimitationCoolTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				// kontrola -199,99 +199,99
				if ((Convert.ToDouble(Tb_Temperature_LimitationCoolTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_LimitationCoolTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					var writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_LimitationCoolTemp.Text) * 100);
					SetMaskValue(0xFFFF, writeValue, 39);
					lastvalue = Tb_Temperature_LimitationCoolTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result = MessageBox.Show(msg, title, buttons);

					Tb_Temperature_LimitationCoolTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				DialogResult result = MessageBox.Show(msg, title, buttons);

				Tb_Temperature_LimitationCoolTemp.Text = lastvalue;
			}

		}

		#endregion
        /// <summary>
        /// The components container is disposed only when disposing is true. The base Form then
        /// releases its own resources in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
