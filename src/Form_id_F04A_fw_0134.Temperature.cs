/*
 * Validates and writes the temperature setpoints and the two relative correction limits that the
 * user types into the form's text boxes. The fields use up to three handlers: Enter saves the
 * current text as restore text, KeyDown acts on the Return key, and Leave runs the same check
 * whenever focus moves away. An accepted number is scaled to hundredths and passed to SetMaskValue
 * with the full 0xFFFF mask and a per-field target number, 14 to 19 or 32 to 34. A rejected or
 * unparsable entry shows a modal message and puts the saved text back. The handlers share the
 * ushortvalue field and the restore fields lastvalue, valueminreltempcorr and valuemaxreltempcorr,
 * and they lock on the form around each write.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	public partial class Form_id_F04A_fw_0134 : System.Windows.Forms.Form
	{
		//-----------------------------------------------------------------------------------------------
		//                                        ID:F04A = ModBus NR=0x34
		//-----------------------------------------------------------------------------------------------

		void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Keys.Return has the same value as Keys.Enter. The range test that follows is the
				// body of this if, so other keys skip it entirely. That test XORs two comparisons:
				// 250 makes both false and -250 makes both true, so both give false. Only -200 <
				// value <= 199.99 makes exactly one comparison true.
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= - 200))
				{
						// The lock covers both the register write and the update of lastvalue, so
						// another thread taking the same lock never sees one of them without the
						// other.
						Monitor.Enter(this);
						// Convert.ToInt16 rounds the scaled value to the nearest whole number, and
						// the cast to ushort keeps its 16-bit pattern, so -5.25 becomes -525 and
						// is sent as 65011. The accepted window keeps the scaled value between
						// -20000 and 19999, well inside Int16.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100);
						// The full 0xFFFF mask replaces all 16 bits of the target, and 14 selects
						// which target SetMaskValue writes. Each field on this form passes its own
						// number here.
						SetMaskValue(0xFFFF, ushortvalue, 14);
                        // The accepted text becomes the value that later invalid input falls back
                        // to.
                        lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);	
				}
				else
				{
					// The same message is used for a value out of range and, in the catch block,
					// for text that cannot be converted.
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					// MessageBox.Show is modal, so the text is put back only after the user closes
					// the box.
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					// The field goes back to the last accepted or entered text, so the box never
					// keeps a value that was not written.
					this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				// A parse or conversion failure, such as empty or non-numeric text, lands here and
				// is handled the same way as an out-of-range value.
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leaving the field writes it just like Enter does. A value already accepted by Enter is
		/// written a second time when focus moves away.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			// There is no key check here, so leaving the field by mouse, Tab or any other way runs
			// the full check. Text that was just restored from lastvalue is parsed and, if it is
			// in range, written again.
			try
			{
				// Same window as on Enter: above -200 and at most 199.99.
				if ((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					// Hundredths of a degree, so 19.75 is sent as 1975.
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100);
					// Target 14 is repeated in the KeyDown handler. Both handlers must name the
					// same target, or pressing Return and leaving the field would write to
					// different places.
					SetMaskValue(0xFFFF, ushortvalue, 14);
					lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			// Records the text on entry so that a rejected edit can be undone. lastvalue is shared
			// by every field that uses it, so it only holds the field that was entered most
			// recently.
			lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Return commits the night heating setpoint. The Leave handler below repeats the same
		/// check and write when focus changes.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only the Return key triggers validation and the write.
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= - 200))
				{
						Monitor.Enter(this);
						// For example, 18 becomes 1800, and -0.5 becomes -50, which the ushort
						// cast sends as 65486.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100);
						// Night heating uses target 15. The scaling and range are the same as day
						// heating.
						SetMaskValue(0xFFFF, ushortvalue, 15);
                        lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					// Setting Text raises neither KeyDown nor Leave, so the restored value is not
					// written until the next commit.
					this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leaving the night heating field sends the value to target 15 again, even right after
		/// Return has already sent it.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Accepts -200 < value <= 199.99.
				if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					// The largest accepted entry, 199.99, scales to 19999, below the Int16 limit
					// of 32767.
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100);
					SetMaskValue(0xFFFF, ushortvalue, 15);
					lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			// Saves the starting text so a rejected value can be restored.
			lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Return commits the setback heating setpoint to target 16. The Leave handler below
		/// applies the same rules when focus moves away.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= - 200))
				{
						Monitor.Enter(this);
						// The lowest accepted entry, -199.99, scales to -19999 and is sent as
						// 45537.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
						// Setback heating uses target 16.
						SetMaskValue(0xFFFF, ushortvalue, 16);
                        lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// For 200 both comparisons are false, and for -200 both are true. XOR gives false
				// in both cases, so -200 itself is refused while 199.99 is accepted.
				if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
					SetMaskValue(0xFFFF, ushortvalue, 16);
					lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			// Saves the starting text so a rejected value can be restored.
			lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Return commits the day cooling setpoint to target 17 under the same range as the heating
		/// fields.
		/// </summary>
		void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= - 200))
				{
						Monitor.Enter(this);
						// Convert.ToInt16 rounds halves to the even neighbour, so 22.125 scales to
						// 2212.5 and is sent as 2212.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100);
						// Day cooling uses target 17.
						SetMaskValue(0xFFFF, ushortvalue, 17);
                        lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus loss repeats the day cooling check and write to target 17.
		/// </summary>
		void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100);
					// This must stay on target 17 to match the KeyDown handler above.
					SetMaskValue(0xFFFF, ushortvalue, 17);
					lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}
		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			// Saves the starting text so a rejected value can be restored.
			lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Return commits the night cooling setpoint to target 18.
		/// </summary>
		void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= - 200))
				{
						Monitor.Enter(this);
						// This is the same conversion as the other setpoints, so 24 becomes 2400.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100);
						// Night cooling uses target 18.
						SetMaskValue(0xFFFF, ushortvalue, 18);
                        lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
						Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus loss repeats the night cooling check and write to target 18.
		/// </summary>
		void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100);
					SetMaskValue(0xFFFF, ushortvalue, 18);
					lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}
		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			// Saves the starting text so a rejected value can be restored.
			lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Return commits the setback cooling setpoint to target 19.
		/// </summary>
		void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= - 200))
				{
						Monitor.Enter(this);
						// -0.01 scales to -1 and is sent as 65535, the all-ones pattern.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
						// Setback cooling uses target 19.
						SetMaskValue(0xFFFF, ushortvalue, 19);
			
                        lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
						Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus loss repeats the setback cooling check and write to target 19.
		/// </summary>
		void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
					SetMaskValue(0xFFFF, ushortvalue, 19);
			
					lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
					Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}
		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
		    // The correction limits keep their own restore fields instead of lastvalue. This way,
		    // moving between them and the temperature fields does not overwrite each other's saved
		    // text.
		    valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		
		/// <summary>
		/// This field holds a lower correction limit that is entered as zero or a negative number.
		/// </summary>
		void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// The XOR window here is -200 < value <= 0. 0.5 fails the first test and -200
				// passes both, so both are refused.
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= - 200))
				{
					Monitor.Enter(this);
					// Multiplying by -100 turns the negative entry into a positive count of
					// hundredths. For example, -1.5 becomes 150 and 0 becomes 0. The device
					// therefore receives the size of the correction, not its sign.
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
					// The lower correction limit uses target 32.
					SetMaskValue(0xFFFF, ushortvalue, 32);
					// The value is only recorded after the write has been issued, so the restore
					// text always matches what was last sent.
					valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
					Monitor.Exit(this);	
				}
				else
				{
					// The message range differs from the setpoint fields because positive values
					// are refused here.
					string MsgBoxText ="Only number (-199,99 -> 0)";	
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					// The restore uses valueminreltempcorr, which is set by this field's Enter
					// handler and by its accepted writes.
					this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> 0)";	
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Leaving the lower correction field runs the same sign-flipping write to target 32.
		/// </summary>
		void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same window as on Enter: -200 < value <= 0.
				if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= - 200))
				{
					Monitor.Enter(this);
					// Sign is flipped as on Enter, so -0.25 is sent as 25.
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
					SetMaskValue(0xFFFF, ushortvalue, 32);
					valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
					Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> 0)";	
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> 0)";	
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}
		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			// Saves the upper-limit text separately from the lower limit and from lastvalue.
			valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Return commits the upper correction limit, a non-negative value written to target 33.
		/// </summary>
		void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// The window is -0.01 < value <= 199.99, so 0 is accepted and -0.01 itself is
				// refused.
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= - 0.01))
				{
					Monitor.Enter(this);
					// The try/finally releases the lock even if the conversion or SetMaskValue
					// throws. The exception then continues to the outer catch, which restores the
					// saved text.
					try
					{
					// Positive hundredths, so 199.99 becomes 19999.
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
					// The upper correction limit uses target 33.
					SetMaskValue(0xFFFF, ushortvalue, 33);
					valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
					}
					finally
					{
					Monitor.Exit(this);	
					}
				}
				else
				{
					string MsgBoxText ="Only number (0 -> 199,99)";	
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (0 -> 199,99)";	
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

			/// <summary>
			/// Leaving the upper correction field repeats the check and write to target 33.
			/// </summary>
			void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same window as on Enter: -0.01 < value <= 199.99.
				if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= - 0.01))
				{
					Monitor.Enter(this);
					try
					{
					// Rounding to the nearest whole number absorbs floating-point error, so an
					// entry such as 12.34 becomes 1234.
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
					SetMaskValue(0xFFFF, ushortvalue, 33);
					valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
					}
					finally
					{
					Monitor.Exit(this);	
					}
				}
				else
				{
					string MsgBoxText ="Only number (0 -> 199,99)";	
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (0 -> 199,99)";	
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}
		//-----------------------------------------------------------------------------------------------
		void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
		    // Saves the starting text in the shared lastvalue, the same as the setpoint fields.
		    lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// Only the Enter key writes this field. No leave handler for it appears in this class.
		/// </summary>
		void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The try covers both the parsing and the write, so any exception here, including one
			// from SetMaskValue, shows the range message.
			try
			{
				// This uses the same XOR window as the setpoint fields, -200 < value <= 199.99.
				if (e.KeyCode == Keys.Return)
				if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= - 200))
				{
						// The Leave handler for this field, in the outputs part of the class,
						// writes the same target 34 with the same scaling. Both handlers must
						// change together.
						Monitor.Enter(this);
						// Hundredths of a degree, so 16 becomes 1600.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100);
						// The minimum user temperature uses target 34.
						SetMaskValue(0xFFFF, ushortvalue,34);
						lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);	
				}
				else
				{
					string MsgBoxText ="Only number (-199,99 -> +199,99)";	
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(MsgBoxText, caption, buttons);	
					this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				string MsgBoxText ="Only number (-199,99 -> +199,99)";	
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(MsgBoxText, caption, buttons);	
				this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
		//-----------------------------------------------------------------------------------------------
	}
}
