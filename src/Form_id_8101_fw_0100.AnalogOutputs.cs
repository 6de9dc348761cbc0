/*
 * Handles the form's analog-output, wait-time and input-range combo boxes by turning their text
 * into numbers and handing them to SetMaskValue. The six analog boxes share SetAnalogOutput, which
 * accepts 0 to 10, scales the value to 0–4095 and sends it with the numbers 10 to 15. The
 * wait-time box sends 0–255 shifted into the high byte with the number 7. The four range boxes
 * each send a code under their own 4-bit mask with the number 4. The field lastvalue is shared by
 * all of them: each Enter handler saves the box's text, and rejected input shows a message and
 * puts that text back.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_8101_fw_0100 : Form
	{
		/// <summary>
		/// Parses one analog box, scales it and sends it with the given number (10 to 15 in this
		/// file). On success lastvalue takes the new text. On any rejection the box is reset to
		/// lastvalue, which its Enter handler saved.
		/// </summary>
		private void SetAnalogOutput(ComboBox combobox, int adresa)
		{
			// When allowwrite is false, nothing is parsed, sent or reset, so the box keeps
			// whatever was typed.
			if(allowwrite)
			{
				try
				{
					// Commas are turned into points and the text is parsed invariantly, so "2.5" and
					// "2,5" both parse whatever the culture. Text that
					// does not parse throws and goes to the catch below.
					double tempValue = Convert.ToDouble(combobox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

					// Both ends are accepted. For example, -0.1 and 10.01 show the message and
					// restore the box.
					if(tempValue <= 10 && tempValue >= 0) // to je 10 V analogni vystup
					{
						// The lock on the form is held while the shared uShortValue field is set,
						// sent and lastvalue updated.
						System.Threading.Monitor.Enter(this);
						// Maps 0–10 onto 0–4095, the largest 12-bit value. For example, 2.5 gives
						// 0.25 * 4095 = 1023.75, which Convert.ToInt64 rounds to 1024. 10 gives
						// 4095 and 0 gives 0.
						this.uShortValue = (ushort)(Convert.ToInt64(Convert.ToDouble(tempValue / 10) * 4095.0));
						// The mask 0xffff spans all 16 bits of the ushort, so the whole scaled
						// value goes with the address.
						this.SetMaskValue((long)0xffff, uShortValue, adresa);
						// Saved only after a successful send, so a later rejection falls back to
						// the last value that was actually written.
						lastvalue = combobox.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// Out-of-range numbers land here. Parse failures land in the catch below
						// with the same message and the same restore.
						DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
						combobox.Text = lastvalue;
					}
				}
				catch (Exception exception1)
				{
					// Any exception from parsing, the lock or SetMaskValue ends here.
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
					combobox.Text = lastvalue;
				}
			}
		}

		/// <summary>
		/// Saves the text on entry so a rejected edit can be undone. The handlers for the other
		/// boxes repeat this with their own control.
		/// </summary>
		private void CbAO1_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbAO1.Text;
		}

		/// <summary>
		/// Only Return sends the value. Other keys leave the edit pending until the box loses focus
		/// or a list item is chosen.
		/// </summary>
		private void CbAO1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyEventArgs e2 = (KeyEventArgs) e;
			if (e2.KeyCode == Keys.Return)
			{
				SetAnalogOutput(CbAO1, 10);
			}
		}

		/// <summary>
		/// Leaving the box also sends, so a value already sent with Return is sent again when focus
		/// moves away.
		/// </summary>
		private void CbAO1_Leave(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO1, 10);
		}

		/// <summary>
		/// Choosing a list item sends at once.
		/// </summary>
		private void CbAO1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO1, 10);
		}

		/// <summary>
		/// Same Enter, KeyDown, Leave and SelectedIndexChanged pattern as the first box, using the
		/// number 11.
		/// </summary>
		private void CbAO2_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbAO2.Text;
		}

		private void CbAO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyEventArgs e2 = (KeyEventArgs) e;
			if (e2.KeyCode == Keys.Return)
			{
				SetAnalogOutput(CbAO2, 11);
			}
		}

		private void CbAO2_Leave(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO2, 11);
		}

		private void CbAO2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO2, 11);
		}

		/// <summary>
		/// Same pattern, using the number 12.
		/// </summary>
		private void CbAO3_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbAO3.Text;
		}

		private void CbAO3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyEventArgs e2 = (KeyEventArgs) e;
			if (e2.KeyCode == Keys.Return)
			{
				SetAnalogOutput(CbAO3, 12);
			}
		}

		private void CbAO3_Leave(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO3, 12);
		}

		private void CbAO3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO3, 12);
		}

		/// <summary>
		/// Same pattern, using the number 13.
		/// </summary>
		private void CbAO4_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbAO4.Text;
		}

		private void CbAO4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyEventArgs e2 = (KeyEventArgs) e;
			if (e2.KeyCode == Keys.Return)
			{
				SetAnalogOutput(CbAO4, 13);
			}
		}

		private void CbAO4_Leave(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO4, 13);
		}

		private void CbAO4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO4, 13);
		}

		/// <summary>
		/// Same pattern, using the number 14.
		/// </summary>
		private void CbAO5_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbAO5.Text;
		}

		private void CbAO5_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyEventArgs e2 = (KeyEventArgs) e;
			if (e2.KeyCode == Keys.Return)
			{
				SetAnalogOutput(CbAO5, 14);
			}
		}

		private void CbAO5_Leave(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO5, 14);
		}

		private void CbAO5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO5, 14);
		}

		/// <summary>
		/// Same pattern, using the number 15.
		/// </summary>
		private void CbAO6_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbAO6.Text;
		}

		private void CbAO6_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyEventArgs e2 = (KeyEventArgs) e;
			if (e2.KeyCode == Keys.Return)
			{
				SetAnalogOutput(CbAO6, 15);
			}
		}

		private void CbAO6_Leave(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO6, 15);
		}

		private void CbAO6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAnalogOutput(CbAO6, 15);
		}

		/// <summary>
		/// The wait-time box shares lastvalue with the analog boxes. Its handlers do not check
		/// allowwrite.
		/// </summary>
		private void CbWaitTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbWaitTime.Text;
		}

		/// <summary>
		/// Return sends the value. Other keys pass through this try without doing anything.
		/// </summary>
		private void CbWaitTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyEventArgs e2 = (KeyEventArgs) e;
			try
			{
				if (e2.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbWaitTime.Text) <= 255 & Convert.ToDouble(CbWaitTime.Text) >= 0)
					{
						// Convert.ToUInt64 throws on text such as "12.5", so a fraction passes the
						// range test but ends in the catch. For example, 200 << 8 is 51200
						// (0xC800), which fits the mask 0xff00.
						ushort tempt = (ushort)(Convert.ToUInt64(CbWaitTime.Text) << 8);
						// Only the high byte is covered by the mask, which is why the value was
						// shifted left by 8.
						SetMaskValue((long)0xff00, tempt, 7);
						lastvalue = CbWaitTime.Text;
					}
					else
					{
						DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-255)", "Only number (0-255)", MessageBoxButtons.OK);
						CbWaitTime.Text = lastvalue;
					}
				}
			}
			catch (Exception exception1)
			{
				// Non-numeric text and fractions end here. The box is reset to lastvalue.
				DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-255)", "Only number (0-255)", MessageBoxButtons.OK);
				CbWaitTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same check, shift and send as the Return path, run whenever the box loses focus.
		/// </summary>
		private void CbWaitTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbWaitTime.Text) <= 255 & Convert.ToDouble(CbWaitTime.Text) >= 0)
				{
					ushort tempt = (ushort)(Convert.ToUInt64(CbWaitTime.Text) << 8);
					SetMaskValue((long)0xff00, tempt, 7);
					lastvalue = CbWaitTime.Text;
				}
				else
				{
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-255)", "Only number (0-255)", MessageBoxButtons.OK);
					CbWaitTime.Text = lastvalue;
				}
			}
			catch (Exception exception1)
			{
				DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-255)", "Only number (0-255)", MessageBoxButtons.OK);
				CbWaitTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same check, shift and send again, run when a list item is picked.
		/// </summary>
		private void CbWaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbWaitTime.Text) <= 255 & Convert.ToDouble(CbWaitTime.Text) >= 0)
				{
					ushort tempt = (ushort)(Convert.ToUInt64(CbWaitTime.Text) << 8);
					SetMaskValue((long)0xff00, tempt, 7);
					lastvalue = CbWaitTime.Text;
				}
				else
				{
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-255)", "Only number (0-255)", MessageBoxButtons.OK);
					CbWaitTime.Text = lastvalue;
				}
			}
			catch (Exception exception1)
			{
				DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Only number (0-255)", "Only number (0-255)", MessageBoxButtons.OK);
				CbWaitTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Maps each label of the first range box to a code under the mask 0x0f with the number 4,
		/// and sets the matching unit label. Only the exact labels below cause a send; any other
		/// text changes nothing.
		/// </summary>
		private void CbRozsah1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (CbRozsah1.Text == "Pt1000")
				{
					// ReadingTimer is switched off while the modal confirmation is open and
					// switched on again after it closes.
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 sensor connected!", "CHECK!", MessageBoxButtons.OK);
					// Code 1 is also used for "Pt1000/3850" below.
					SetMaskValue((long)0x0f, 1, 4);
					AI1Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if (CbRozsah1.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if voltage sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0x0f, 2, 4);
					AI1Jednotka.Text = "V";
				}
				else if (CbRozsah1.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0x0f, 3, 4);
					AI1Jednotka.Text = "Ohm";
				}

				// Code 4 for "0-20mA" and code 5 for "0-5000Ohm".
				if (CbRozsah1.Text == "0-20mA")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if current sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0x0f, 4, 4);
					AI1Jednotka.Text = "mA";
					ReadingTimer.Enabled = true;
				}
				else if (CbRozsah1.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0x0f, 5, 4);
					AI1Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}

				else if (CbRozsah1.Text == "Ni1000/5000 (conversion)")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0x0f, 3, 4);
					AI1Jednotka.Text = "°C";
				}
				else if (CbRozsah1.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0x0f, 3, 4);
					AI1Jednotka.Text = "°C";
				}
				else if (CbRozsah1.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0x0f, 1, 4);
					AI1Jednotka.Text = "°C";
				}
			}
		}

		/// <summary>
		/// Uses the same codes 1 to 5 as the first box, shifted four bits up under the mask 0xf0,
		/// with the same number 4. The Ni1000 label here has no " (conversion)" suffix.
		/// </summary>
		private void CbRozsah2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (CbRozsah2.Text == "Pt1000")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 sensor connected!", "CHECK!", MessageBoxButtons.OK);
					// 1 << 4 is 0x10, which is code 1 in the high nibble of the low byte.
					SetMaskValue((long)0xf0, (1 << 4), 4);
					AI2Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if (CbRozsah2.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if voltage sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					// 1 << 5 is 0x20, which is code 2.
					SetMaskValue((long)0xf0, (1 << 5), 4);
					AI2Jednotka.Text = "V";
				}
				else if (CbRozsah2.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					// 3 << 4 is 0x30, which is code 3. It is reused by both Ni1000 entries.
					SetMaskValue((long)0xf0, (3 << 4), 4);
					AI2Jednotka.Text = "Ohm";
				}
				else if (CbRozsah2.Text == "0-20mA")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if current sensor connected!", "CHECK!", MessageBoxButtons.OK);
					// 1 << 6 is 0x40, which is code 4.
					SetMaskValue((long)0xf0, (1 << 6), 4);
					AI2Jednotka.Text = "mA";
					ReadingTimer.Enabled = true;
				}

				else if (CbRozsah2.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					// (1 << 6) | (1 << 4) is 0x50, which is code 5.
					SetMaskValue((long)0xf0, (1 << 6) | (1 << 4), 4);
					AI2Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}

				else if (CbRozsah2.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf0, (3 << 4), 4);
					AI2Jednotka.Text = "°C";
				}
				else if (CbRozsah2.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf0, (3 << 4), 4);
					AI2Jednotka.Text = "°C";
				}
				else if (CbRozsah2.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf0, (1 << 4), 4);
					AI2Jednotka.Text = "°C";
				}
			}
		}

		/// <summary>
		/// Same label-to-code table, shifted eight bits up under the mask 0xf00. For example, 0-10V
		/// gives 1 &lt;&lt; 9 = 0x200, which is code 2, and 0-5000Ohm gives 0x500, which is code 5.
		/// </summary>
		private void CbRozsah3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (CbRozsah3.Text == "Pt1000")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0xf00, (1 << 8), 4);
					AI3Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if (CbRozsah3.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if voltage sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf00, (1 << 9), 4);
					AI3Jednotka.Text = "V";
				}
				else if (CbRozsah3.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf00, (3 << 8), 4);
					AI3Jednotka.Text = "Ohm";
				}
				else if (CbRozsah3.Text == "0-20mA")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if current sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0xf00, (1 << 10), 4);
					AI3Jednotka.Text = "mA";
					ReadingTimer.Enabled = true;
				}

				else if (CbRozsah3.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0xf00, (1 << 10) | (1 << 8), 4);
					AI3Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}

				else if (CbRozsah3.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf00, (3 << 8), 4);
					AI3Jednotka.Text = "°C";
				}
				else if (CbRozsah3.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf00, (3 << 8), 4);
					AI3Jednotka.Text = "°C";
				}
				else if (CbRozsah3.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf00, (1 << 8), 4);
					AI3Jednotka.Text = "°C";
				}
			}
		}

		/// <summary>
		/// Same table, shifted twelve bits up under the mask 0xf000. For example, 0-1600Ohm gives 3
		/// &lt;&lt; 12 = 0x3000, which is code 3, and 0-20mA gives 1 &lt;&lt; 14 = 0x4000, which is
		/// code 4.
		/// </summary>
		private void CbRozsah4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (CbRozsah4.Text == "Pt1000")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0xf000, (1 << 12), 4);
					AI4Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if (CbRozsah4.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if voltage sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf000, (1 << 13), 4);
					AI4Jednotka.Text = "V";
				}
				else if (CbRozsah4.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf000, (3 << 12), 4);
					AI4Jednotka.Text = "Ohm";
				}
				else if (CbRozsah4.Text == "0-20mA")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if current sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0xf000, (1 << 14), 4);
					AI4Jednotka.Text = "mA";
					ReadingTimer.Enabled = true;
				}

				else if (CbRozsah4.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if resistance sensor connected!", "CHECK!", MessageBoxButtons.OK);
					SetMaskValue((long)0xf000, (1 << 14) | (1 << 12), 4);
					AI4Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}

				else if (CbRozsah4.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf000, (3 << 12), 4);
					AI4Jednotka.Text = "°C";
				}
				else if (CbRozsah4.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf000, (3 << 12), 4);
					AI4Jednotka.Text = "°C";
				}
				else if (CbRozsah4.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					DialogResult dialogresult = System.Windows.Forms.MessageBox.Show("Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!", "CHECK!", MessageBoxButtons.OK);
					ReadingTimer.Enabled = true;
					SetMaskValue((long)0xf000, (1 << 12), 4);
					AI4Jednotka.Text = "°C";
				}
			}
		}
	}
}
