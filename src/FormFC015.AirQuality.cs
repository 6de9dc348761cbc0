/*
 * Validates numbers typed into three text boxes and sends each accepted value to SetMaskValue
 * together with a bit mask and a fixed number; two buttons set or clear a single bit the same way.
 * Each box commits both when Enter is pressed and when focus leaves it, and any unparsable or
 * out-of-range text shows a message box and puts back the text held in lastvalue. lastvalue is one
 * field shared by all boxes: Enter-focus handlers fill it, and each successful write overwrites
 * it. Each write runs between Monitor.Enter and Monitor.Exit on the form instance.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.Graphs.Implementation;


namespace Caldelio
{
	public partial class FormFC015 : Form
	{
		/// <summary>
		/// Commits the setpoint only when the Enter key is pressed and allowwrite is true; any
		/// other key, or a false flag, leaves the text alone. TbAQsetpoint_Leave runs the same
		/// check when focus moves away.
		/// </summary>
		void TbAQsetpoint_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) //check if "Enter" key is pressed
			{
				if (allowwrite)
				{
					try
					{
						// Commas are turned into dots and the text is parsed invariantly, so "12,5" and
						// "12.5" both give 12.5 whatever the culture.
						double temp = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
						// The lower bound is -0.01 rather than 0, so a value such as -0.005 passes
						// and is later rounded to 0.
						if (temp <= 5000 && temp > -0.01)
						{
							Monitor.Enter(this);

							// Convert.ToInt64 rounds to the nearest integer, with ties going to
							// the even one: 12.5 gives 12 and 13.5 gives 14. The largest accepted
							// value, 5000, fits in a ushort.
							ushort valuewrite = (ushort) Convert.ToInt64(Convert.ToDouble(temp));

							// The mask 65535 (0xFFFF) covers all 16 bits, so the whole rounded
							// value is passed with 139.
							SetMaskValue(65535, valuewrite, 139);

							// lastvalue changes only after a successful write, so later rejected
							// input is restored to this text.
							lastvalue = TbAQsetpoint.Text;                                            
							Monitor.Exit(this);

						}
						else
						{
							string message = "Only number (0-5000)";
							string caption = "Only number (0-5000)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;

							// Displays the MessageBox.
							result = MessageBox.Show(message, caption, buttons);

							TbAQsetpoint.Text = lastvalue;
						}

					}
					catch (Exception ex)
					{
						string message = "Only number (0-5000)";
						string caption = "Only number (0-5000)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// Displays the MessageBox.
						result = MessageBox.Show(message, caption, buttons);

						TbAQsetpoint.Text = lastvalue;
					}
				}
			}
		}
				
		/// <summary>
		/// Repeats the Enter-key path when focus leaves the box, so a value typed without pressing
		/// Enter is still committed.
		/// </summary>
		void TbAQsetpoint_Leave(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				try
				{
					double temp = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
					if (temp <= 5000 && temp > -0.01)
					{
						Monitor.Enter(this);

						ushort valuewrite = (ushort) Convert.ToInt64(Convert.ToDouble(temp));

						SetMaskValue(65535, valuewrite, 139);

						lastvalue = TbAQsetpoint.Text;                                            
						Monitor.Exit(this);

					}
					else
					{
						string message = "Only number (0-5000)";
						string caption = "Only number (0-5000)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// Displays the MessageBox.
						result = MessageBox.Show(message, caption, buttons);

						TbAQsetpoint.Text = lastvalue;
					}

				}
				catch (Exception ex)
				{
					string message = "Only number (0-5000)";
					string caption = "Only number (0-5000)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);

					TbAQsetpoint.Text = lastvalue;
				}
			}
		}

		/// <summary>
		/// Saves the text on focus so that a rejected edit in KeyDown or Leave can be undone.
		/// Because lastvalue is shared, it holds the text of whichever box was entered last.
		/// </summary>
		void TbTimedelayswitch_Enter(object sender, EventArgs e)
		{
			lastvalue = TbTimedelayswitch.Text;
		}
		
		/// <summary>
		/// Unlike the setpoint box, these writes are not gated by allowwrite.
		/// </summary>
		void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter) //check if "Enter" key is pressed
				{
					// Unlike the setpoint, this text is parsed without swapping ',' for '.', so it
					// follows the current culture only.
					if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
					{
						Monitor.Enter(this);

						// The value is shifted into the high byte: 10 becomes 2560 (0x0A00), and
						// 255 becomes 65280. The mask 65280 (0xFF00) covers exactly those bits.
						ushort valuewrite =
							(ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
						SetMaskValue(65280, valuewrite, 42);

						lastvalue = TbTimedelayswitch.Text;
                                            
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 255)";
						string caption = "Only number (0 -> 255)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// Displays the MessageBox.
						result = MessageBox.Show(message, caption, buttons);

						TbTimedelayswitch.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
							
				TbTimedelayswitch.Text = lastvalue;
			}
			}
		
		/// <summary>
		/// Same check and write as the Enter-key path, run when focus leaves the box.
		/// </summary>
		void TbTimedelayswitch_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
				{
					Monitor.Enter(this);

					ushort valuewrite =
						(ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
					SetMaskValue(65280, valuewrite, 42);

					lastvalue = TbTimedelayswitch.Text;
                                            
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string caption = "Only number (0 -> 255)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);

					TbTimedelayswitch.Text = lastvalue;
				}
					
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
							
				TbTimedelayswitch.Text = lastvalue;
			}
		}

		void TbCO2sensorcorr_Enter(object sender, EventArgs e)
		{
			lastvalue = TbCO2sensorcorr.Text;
		}
		
		/// <summary>
		/// The range includes +5000 but excludes -5000. The non-short-circuit &amp; parses the text
		/// twice, and a failure in either parse lands in the catch.
		/// </summary>
		void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter) //check if "Enter" key is pressed
				{
					if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000& Convert.ToDouble(TbCO2sensorcorr.Text) > -5000)
					{
						Monitor.Enter(this);

						// Kept as a signed long so negative corrections reach SetMaskValue with
						// their sign; -12.5 rounds to -12 (ties go to even).
						long valuewrite = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
						SetMaskValue(65535, valuewrite, 39);

						lastvalue = TbCO2sensorcorr.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-5000 -> +5000)";
						string caption = "Only number (-5000 -> +5000)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// Displays the MessageBox.
						result = MessageBox.Show(message, caption, buttons);

						TbCO2sensorcorr.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-5000 -> +5000)";
				string caption = "Only number (-5000 -> +5000)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
							
				TbCO2sensorcorr.Text = lastvalue;
			}
		}
		
		void TbCO2sensorcorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000& Convert.ToDouble(TbCO2sensorcorr.Text) > -5000)
				{
					Monitor.Enter(this);

					long valuewrite = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
					SetMaskValue(65535, valuewrite, 39);

					lastvalue = TbCO2sensorcorr.Text;
						
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-5000 -> +5000)";
					string caption = "Only number (-5000 -> +5000)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// Displays the MessageBox.
					result = MessageBox.Show(message, caption, buttons);

					TbCO2sensorcorr.Text = lastvalue;
				}
					
			}
			catch (Exception ex)
			{
				string message = "Only number (-5000 -> +5000)";
				string caption = "Only number (-5000 -> +5000)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);
							
				TbCO2sensorcorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Reads the status word, then writes to 9 under mask 0x08 according to status bit 0.
		/// </summary>
		void btoutheat_Click(object sender, EventArgs e)
		{
			// Variables are registered and mStatusItem is updated before mStatus is read, so the
			// read follows the refresh.
			CreateAndRegisterVariables(6);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
			
			// If status bit 0 is set, bit 3 (0x08) is written as 0. Otherwise the value 0x08 is
			// written under the same mask.
			if ((value & 0x01) > 0)
			{
				SetMaskValue(0b00001000, (ushort)(0), 9);
			}
			else
			{
				SetMaskValue(0b00001000, (ushort)(0b00001000), 9);
			}
		}
		/// <summary>
		/// Same pattern as the heat button, but status bit 1 (0x02) decides whether bit 4 (0x10) is
		/// written as 0 or as 0x10.
		/// </summary>
		void btoutcool_Click(object sender, EventArgs e)
		{
			CreateAndRegisterVariables(6);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

			if ((value & 0x02) > 0)
			{
				SetMaskValue(0b00010000, 0, 9);
			}
			else
			{
				SetMaskValue(0b00010000, 0b00010000, 9);
			}
		}

		/// <summary>
		/// Disposes the designer components only when disposing is true, then always hands off to
		/// the base Form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

	}
}
