/*
 * Event handlers for a settings form that turn typed or selected values into calls to
 * SetMaskValue, which receives a mask, a value and an entry number (37, 42 or 28). Each text box's
 * Enter handler saves its text in the shared field lastvalue. Its Return-key or Leave handler then
 * checks the range, moves the number into the high byte, and writes it while holding a lock on the
 * form. If the input is out of range or fails to parse, a message box is shown and the text is
 * restored from lastvalue.
 */
namespace Caldelio
{
	using System;
	using System.Threading;
	using System.IO.Ports;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Xml.Serialization;
	using System.Windows.Forms;

	public partial class Form_id_0506_fw_0113 : System.Windows.Forms.Form
	{
		private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					// Both sides of the check parse the same text. Empty or non-numeric text
					// throws FormatException, which the catch below handles with the same message
					// and restore.
					if (System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
					{
						// Locking on the form instance makes the write and the lastvalue update a
						// single step for any other code that also locks on this.
						Monitor.Enter(this);
						try
						{
						// Convert.ToInt64 rounds to the nearest whole number, with halves going to
						// even. For example, "10" becomes 10 << 8 = 0x0A00, and "12.7" becomes 13,
						// giving 0x0D00. The maximum "255" gives 0xFF00, which still fits in a
						// ushort.
						ushort masknew = Convert.ToUInt16((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8));
						SetMaskValue(0xFF00, masknew, 37);
						lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0 -> 255)";
						string caption = "Presence off delay";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						// lastvalue holds the text from the Enter handler or from the last
						// successful write, so the box reverts to its last accepted value.
						Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Presence off delay";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Runs the same validation and write as the Return key, so the value is also sent
				// when focus moves away. A value already committed with Return is sent again.
				if (System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					ushort masknew = Convert.ToUInt16((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8));
					SetMaskValue(0xFF00, masknew, 37);
					lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string caption = "Presence off delay";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Presence off delay";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, System.EventArgs e)
		{
			// lastvalue is shared by every text box here. Capturing it on Enter makes sure a
			// rejected edit restores this box's own previous text.
			lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
		}

		private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, System.EventArgs e)
		{
			// The change is written only while allowwrite is true. Otherwise entry 28 is left
			// untouched.
			if (allowwrite == true)
			{
				if (Rb_SettingsStates_InputLevel_Logical.Checked == true)
				{
					// Checking Logical clears bit 0x0040, and unchecking it sets the bit.
					SetMaskValue(0x0040, 0, 28);
				}
				else
				{
					SetMaskValue(0x0040, 0x0040, 28);
				}
			}
		}

		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
		}

		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					// The lower bound here is 1, so 0 is rejected, unlike the presence off delay.
					if (System.Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & System.Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
					{
						Monitor.Enter(this);
						try
						{
						ushort masknew = Convert.ToUInt16((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8));
						// Uses the same high-byte encoding as the presence off delay, but writes
						// to entry 42.
						SetMaskValue(0xFF00, masknew, 42);
						lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (1 -> 255)";
						string caption = "Change over period";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (1 -> 255)";
				string caption = "Change over period";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components are released only when disposing is true, meaning an explicit Dispose
			// call rather than finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
