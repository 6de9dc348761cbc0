/*
 * Validates and commits operator edits of temperature limits, a manual overheat level, digital
 * input 1 options, regulation type and serial port framing. Each accepted edit becomes a 16-bit
 * value passed to SetMaskValue with a bit mask and a numeric index. For numeric boxes, Enter saves
 * the text, then KeyDown on Return and Leave both parse, range-check, scale and send it. A
 * rejected or unparsable entry shows a message box and restores the saved text. Several boxes
 * share lastvalue, so it belongs to whichever box last gained focus. Combo and check boxes write
 * only while allowwrite is true.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	/// <summary>
	/// Summary description for Form_id_0334_fw_0107.
	/// </summary>
	public partial class Form_id_0334_fw_0107 : System.Windows.Forms.Form
	{
		#region Formular events


		/// <summary>
		/// Commits the minimum relative temperature correction when Return is pressed; other keys
		/// do nothing here. The restore value is valueminreltempcorr rather than the shared
		/// lastvalue, and in this file it is only updated after an accepted entry.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					/*Check - if value is text*/
					if((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
					{
						// Locks on the form instance so that writing the shared ushortvalue field
						// and the SetMaskValue call are not interleaved with other code that locks
						// on this form.
						System.Threading.Monitor.Enter(this);
						// The value is negated before storing, so the register holds the magnitude
						// in hundredths: -12.5 becomes 1250 and -199.99 becomes 19999.
						// Convert.ToUInt16 rounds to the nearest integer, and the range check
						// keeps the product between 0 and 20000, inside ushort.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
						// Mask 0xFFFF covers the whole 16-bit word, so the full scaled value goes
						// to index 32.
						SetMaskValue(0xFFFF, ushortvalue, 32);
						// The text becomes the restore point only after the value has been passed
						// on, so a later bad entry reverts to the last accepted value.
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string title = "Only number (-199,99 -> 0)";
						string message = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						/*Displays the MessageBox*/
						result = MessageBox.Show(message, title, buttons);
						// Puts back the last accepted text, discarding the out-of-range entry.
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Reached when the text is empty, not a number in the current culture, or too
				// large for double; the box is reset the same way as for an out-of-range value.
				string title = "Only number (-199,99 -> 0)";
				string message = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Runs the same check and write as the Return path when focus moves away, so an entry is
		/// committed even without Return, and a value already confirmed with Return is sent a
		/// second time.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				/*Check - if value is text*/
				if((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
				{
					// Same lock and negated hundredths encoding as the Return path, written to
					// index 32.
					System.Threading.Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
					SetMaskValue(0xFFFF, ushortvalue, 32);
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string title = "Only number (-199,99 -> 0)";
					string message = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					/*Displays the MessageBox*/
					result = MessageBox.Show(message, title, buttons);
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> 0)";
				string message = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Records the text at focus time so a rejected edit of the maximum relative correction can
		/// be undone; this box uses its own restore field instead of the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only Return commits. The test below, (x <= 199.99) ^ (x < 0), is true only for 0
				// <= x <= 199.99; a negative value makes both halves true and is rejected, and
				// non-numeric text throws into the catch.
				if(e.KeyCode == Keys.Return)
				{
					/*Check - if value is text*/
					if((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
					{
						System.Threading.Monitor.Enter(this);
						// Stored in hundredths without a sign change: 12.34 becomes 1234 and
						// 199.99 becomes 19999, written whole to index 33.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
						SetMaskValue(0xFFFF, ushortvalue, 33);
						// Updating valuemaxreltempcorr only after the write means a later rejected
						// value reverts to the last accepted one.
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string title = "Only number (0 -> 199,99)";
						string message = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						/*Displays the MessageBox*/
						result = MessageBox.Show(message, title, buttons);
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Parsing failures land here and restore the last accepted maximum correction
				// text.
				string title = "Only number (0 -> 199,99)";
				string message = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Same validation and write as the Return path, triggered by losing focus.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				/*Check - if value is text*/
				if((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
					SetMaskValue(0xFFFF, ushortvalue, 33);
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string title = "Only number (0 -> 199,99)";
					string message = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					/*Displays the MessageBox*/
					result = MessageBox.Show(message, title, buttons);
					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				string title = "Only number (0 -> 199,99)";
				string message = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}


		/// <summary>
		/// Saves the text into lastvalue, which several boxes in this file share; it must run on
		/// focus so that a restore in KeyDown or Leave brings back this box's own value.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// The check below accepts -200 &lt; x &lt;= 199.99, so negative settings are allowed here,
		/// unlike the positive-only maximum relative correction.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					/*Check - if value is text*/
					if((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						// Negative values are kept as signed 16-bit two's complement:
						// Convert.ToInt16 rounds x*100 to a short and unchecked reinterprets its
						// bits as ushort, so -5.5 gives -550 and is stored as 64986, while 25
						// gives 2500. The accepted range keeps x*100 between about -20000 and
						// 19999, inside Int16.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
						// Index 34 receives the minimum user setting; the maximum user setting
						// goes to index 35 with the same encoding.
						SetMaskValue(0xFFFF, ushortvalue, 34);
						// lastvalue now holds the accepted text, so a later rejection on this box
						// returns to it.
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string title = "Only number (-199,99 -> +199,99)";
						string message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						/*Displays the MessageBox*/
						result = MessageBox.Show(message, title, buttons);
						// Reverts to the text captured by the Enter handler.
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the KeyDown handler, with the identical range and signed
		/// encoding.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				/*Check - if value is text*/
				if((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 34);
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string title = "Only number (-199,99 -> +199,99)";
					string message = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					/*Displays the MessageBox*/
					result = MessageBox.Show(message, title, buttons);
					Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the maximum user setting text into the shared lastvalue so a rejected edit can be
		/// undone.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
		}

		/// <summary>
		/// Same range and signed hundredths encoding as the minimum user setting, but written to
		/// index 35.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					/*Check - if value is text*/
					if((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
						SetMaskValue(0xFFFF, ushortvalue, 35);
						lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string title = "Only number (-199,99 -> +199,99)";
						string message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						/*Displays the MessageBox*/
						result = MessageBox.Show(message, title, buttons);
						Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the maximum user setting when focus leaves, exactly as on Return.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				/*Check - if value is text*/
				if((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 35);
					lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string title = "Only number (-199,99 -> +199,99)";
					string message = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					/*Displays the MessageBox*/
					result = MessageBox.Show(message, title, buttons);
					Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Starts an edit of the maximum external temperature by storing its text in lastvalue.
		/// </summary>
		private void Tb_Temperature_MaxExternalTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxExternalTemp.Text;
		}

		/// <summary>
		/// The check below uses 199 as its upper bound, so accepted values are -200 &lt; x &lt;=
		/// 199.
		/// </summary>
		private void Tb_Temperature_MaxExternalTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					/*Check - if value is text*/
					if((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						// Same signed two's complement hundredths as the user settings: -40
						// becomes -4000 and is stored as 61536, while 150 becomes 15000.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
						// The maximum external temperature goes to index 30.
						SetMaskValue(0xFFFF, ushortvalue, 30);
						lastvalue = Tb_Temperature_MaxExternalTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string title = "Only number (-199,99 -> +199,99)";
						string message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						/*Displays the MessageBox*/
						result = MessageBox.Show(message, title, buttons);
						Tb_Temperature_MaxExternalTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxExternalTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart with the same bounds, encoding and index 30.
		/// </summary>
		private void Tb_Temperature_MaxExternalTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				/*Check - if value is text*/
				if((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 30);
					lastvalue = Tb_Temperature_MaxExternalTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string title = "Only number (-199,99 -> +199,99)";
					string message = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					/*Displays the MessageBox*/
					result = MessageBox.Show(message, title, buttons);
					Tb_Temperature_MaxExternalTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxExternalTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Stores the tracing temperature text in lastvalue for restore on rejection.
		/// </summary>
		private void Tb_Temperature_MaxTracingExternalTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
		}

		/// <summary>
		/// Accepts -200 &lt; x &lt;= 199 on Return, like the maximum external temperature.
		/// </summary>
		private void Tb_Temperature_MaxTracingExternalTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					/*Check - if value is text*/
					if((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						// Encoded as signed hundredths like index 30; for example -12.34 becomes
						// -1234, stored as 64302.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
						// The tracing value goes to index 31.
						SetMaskValue(0xFFFF, ushortvalue, 31);
						lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string title = "Only number (-199,99 -> +199,99)";
						string message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						/*Displays the MessageBox*/
						result = MessageBox.Show(message, title, buttons);
						Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path with the same range and index 31.
		/// </summary>
		private void Tb_Temperature_MaxTracingExternalTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				/*Check - if value is text*/
				if((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 31);
					lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string title = "Only number (-199,99 -> +199,99)";
					string message = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					/*Displays the MessageBox*/
					result = MessageBox.Show(message, title, buttons);
					Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string title = "Only number (-199,99 -> +199,99)";
				string message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Switches bit 0x0100 of index 25 from the selected text. Only the two exact strings below
		/// cause a write; any other text leaves the bit untouched.
		/// </summary>
		private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When allowwrite is false the selection change is only shown, not sent.
			if(allowwrite == true)
			{
				if(Cb_Inputs_DI1_regulation.Text == "Regulation enable")
				{
					SetMaskValue(0x0100, 0x0100, 25);
				}
				if(Cb_Inputs_DI1_regulation.Text == "Regulation disable")
				{
					SetMaskValue(0x0100, 0x0000, 25);
				}
			}
		}

		/// <summary>
		/// Normally close clears bit 0x0400 of index 25 and Normally open sets it. This bit shares
		/// index 25 with the regulation bit 0x0100 and the on/off bit 0x0004, and each call's mask
		/// names only its own bit.
		/// </summary>
		private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite == true)
			{
				if(Cb_Inputs_DI1_NormalState.Text == "Normally close")
				{
					SetMaskValue(0x0400, 0x0000, 25);
				}
				if(Cb_Inputs_DI1_NormalState.Text == "Normally open")
				{
					SetMaskValue(0x0400, 0x0400, 25);
				}
			}
		}

		/// <summary>
		/// Turning manual overheat on sets bit 0x0002 of index 9, then immediately sends a level of
		/// 100 to index 10 and shows 100 in the value box. Turning it off only clears the bit and
		/// leaves index 10 as it was.
		/// </summary>
		private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite == true)
			{
				/*Manual OverHeat*/
				if(Chb_Outputs_ManualOverHeat.Checked)
				{
					SetMaskValue(0x0002, 0x0002, 9);
					// Setting Text from code does not raise Enter or Leave, so the level is
					// written here directly instead of through the value box handlers.
					Tb_Outputs_ManualOverHeat_Value.Text = "100";
					System.Threading.Monitor.Enter(this);
					// Convert.ToInt64 rounds to the nearest integer before the ushort cast; the
					// fixed text 100 always parses, and mask 0x00FF limits the write to the low
					// byte of index 10.
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(0x00FF, value, 10);
					// Keeps lastvalue in step with the forced level, so a later rejected edit
					// restores 100.
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(0x0002, 0x0000, 9);
				}
			}
		}

		/// <summary>
		/// Captures the level text so a rejected edit can be undone.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
		}

		/// <summary>
		/// (x &lt;= 100) ^ (x &lt;= -0.1) accepts -0.1 &lt; x &lt;= 100. Fractions are rounded to
		/// whole numbers, so 42.6 is sent as 43 and -0.05 as 0, and the byte under mask 0x00FF
		/// stays within 0 to 100.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					/*Check - if value is text*/
					if((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
					{
						System.Threading.Monitor.Enter(this);
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
						SetMaskValue(0x00FF, value, 10);
						lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string title = "Only number (0 -> 100)";
						string message = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						/*Displays the MessageBox*/
						result = MessageBox.Show(message, title, buttons);
						Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string title = "Only number (0 -> 100)";
				string message = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the level, identical to the Return path.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				/*Check - if value is text*/
				if((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(0x00FF, value, 10);
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string title = "Only number (0 -> 100)";
					string message = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					/*Displays the MessageBox*/
					result = MessageBox.Show(message, title, buttons);
					Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string title = "Only number (0 -> 100)";
				string message = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				/*Displays the MessageBox*/
				result = MessageBox.Show(message, title, buttons);
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Parity uses two bits of index 4 under mask 0x0011: None clears both, Even sets 0x0001
		/// and Odd sets 0x0010. Stop bits use 0x0002 in the same index, outside this mask, so the
		/// two settings never overlap.
		/// </summary>
		private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite == true)
			{
				/*None*/
				if(Cb_SerialPortSettings_Parity.Text == "None")
				{
					SetMaskValue(0x0011, 0x0000, 4);
				}
				/*Even*/
				if(Cb_SerialPortSettings_Parity.Text == "Even")
				{
					SetMaskValue(0x0011, 0x0001, 4);
				}
				/*Odd*/
				if(Cb_SerialPortSettings_Parity.Text == "Odd")
				{
					SetMaskValue(0x0011, 0x0010, 4);
				}
			}
		}

		/// <summary>
		/// One clears bit 0x0002 of index 4 and Two sets it; any text other than these two strings
		/// writes nothing.
		/// </summary>
		private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite == true)
			{
				/*One*/
				if(Cb_SerialPortSettings_StopBits.Text == "One")
				{
					SetMaskValue(0x0002, 0x0000, 4);
				}
				/*Two*/
				if(Cb_SerialPortSettings_StopBits.Text == "Two")
				{
					SetMaskValue(0x0002, 0x0002, 4);
				}
			}
		}

		/// <summary>
		/// Reloads all settings through readsettings.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			readsettings();
		}

		/// <summary>
		/// Checked sets bit 0x0004 of index 25 and unchecked clears it, guarded by allowwrite like
		/// the combo boxes.
		/// </summary>
		private void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite == true)
			{
				if(Chb_ControllerSettings_RegulationType_ONOFF.Checked)
				{
					SetMaskValue(0x0004, 0x0004, 25);
				}
				else
				{
					SetMaskValue(0x0004, 0x0000, 25);
				}
			}
		}

		#endregion

        /// <summary>
        /// Disposes the components container only when disposing is true and one was created, then
        /// always lets the base Form release its own resources.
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
