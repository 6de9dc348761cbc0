/*
 * Handles the temperature setpoint text boxes of the form and turns accepted input into scaled
 * integers handed to SetMaskValue. Each box follows the same cycle: an Enter handler remembers the
 * current text, a KeyDown handler commits on the Enter key, and a Leave handler commits again
 * whenever focus moves away. A commit parses the text as a double in the current culture, checks
 * its range, multiplies it by 100 (or by -100 for the lower relative correction) and passes it
 * with mask 0xffff and a fixed slot number while holding the form's monitor. Rejected or
 * unparsable text raises a message box and restores the remembered text. Most boxes share the
 * lastvalue field, while the two relative-correction boxes keep their own fields.
 */
namespace Caldelio
{
	using System;
	using System.Threading;
	using System.Windows.Forms;

	public partial class FormFC010_fw_0101 : System.Windows.Forms.Form
	{		
		#region Temperature setpoints
		/// <summary>
		/// Commits the day heating setpoint on the Enter key with slot 14. It reads lastvalue for
		/// rollback, and that field is shared with the other setpoint boxes, so a rejected entry
		/// shows whatever text that field last held.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only the Enter key commits, and every other key passes through untouched, so
				// typing alone never changes the stored value.
				if (e.KeyCode == Keys.Enter)
				{
                    // The accepted range is open at the bottom and closed at the top: -199.999
                    // passes, -200 fails, 199.99 passes and 200 fails. The single & evaluates both
                    // conversions, so the text is parsed twice.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99))
					{
						// The form instance is the lock object, so this write is serialized with
						// any other code that locks the same form.
						Monitor.Enter((object)this);
						// Unlike the other handlers, this block releases the monitor in a finally,
						// so an exception from SetMaskValue cannot leave the form locked.
						try
						{
						// The text is scaled to hundredths and rounded by Convert.ToInt64 to the
						// nearest integer, with halves going to even. For example, "21,5" in a
						// comma culture gives 2150 and "-12,34" gives -1234. Over the accepted
						// range the result stays between -20000 and 19999.
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100));
						SetMaskValue(0xffff, value, 14);
						// The remembered text is updated only after SetMaskValue returns, so a
						// throwing call leaves the previous value available for the rollback.
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						}
						finally
						{
						Monitor.Exit((object)this);
						}
					}
					else
					{
						String message = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						// The text box reverts to the last remembered value instead of keeping the
						// rejected input.
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception err)
			{
				// This catch covers parse failures as well as any exception thrown while
				// committing, and both cases get the same message and rollback.
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the day heating setpoint with the same parse, range, scaling and slot 14 as the
		/// KeyDown handler, but on every focus loss. A value already committed with Enter is
		/// therefore sent again when the user tabs away.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99))
				{
					// The monitor is entered and exited without a finally here, so the Exit call
					// is reached only if the conversion and SetMaskValue both complete.
					Monitor.Enter((object)this);
					// The scaling is identical to the KeyDown path: "5" becomes 500 and "-0,5"
					// becomes -50.
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100));
					SetMaskValue(0xffff, value, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					// Assigning Text here does not move focus, so the box keeps showing the
					// restored value after the message box closes.
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the night heating text when the box gains focus, so a later rejection from
		/// either commit handler can roll back to it.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			// Because lastvalue is shared, whichever setpoint box last gained focus or last
			// committed decides what a rollback restores.
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;		
		}

		/// <summary>
		/// Commits the night heating setpoint on the Enter key, using the same range of -200
		/// (exclusive) to 199.99 as the other absolute setpoints.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Other keys are ignored, so a partly typed number stays in the box until Enter is
				// pressed or focus leaves.
				if (e.KeyCode == Keys.Enter)
				{
                    if ((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99))
					{
						Monitor.Enter((object)this);
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100));
						// Slot 15 is the only difference from the day heating path. For example,
						// "18" is sent as 1800.
						SetMaskValue(0xffff, value, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						String message = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						// Out-of-range input such as "250" is replaced by the text remembered on
						// focus or on the last commit.
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}		
		}
	
		/// <summary>
		/// Repeats the night heating commit with slot 15 on focus loss, so a value typed without
		/// pressing Enter is still validated and sent.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99))
				{
					Monitor.Enter((object)this);
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100));
					// The value sent is the rounded hundredths of the typed number, for example
					// "-3,456" becomes -346.
					SetMaskValue(0xffff, value, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}		
		}

		/// <summary>
		/// Saves the depression heating text on focus so that it can be restored if the user's
		/// entry is rejected.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;		
		}

		/// <summary>
		/// Commits the depression heating setpoint on the Enter key with slot 16. The range check
		/// and scaling match the other heating setpoints.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99))
					{
						Monitor.Enter((object)this);
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100));
						// A typed "7,25" reaches this call as 725 with mask 0xffff.
						SetMaskValue(0xffff, value, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						String message = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}		
		}
	
		/// <summary>
		/// Focus-loss counterpart for the depression heating setpoint. It validates and sends slot
		/// 16 again even if nothing changed since the last Enter.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99))
				{
					Monitor.Enter((object)this);
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100));
					// The slot number must match the one used in the KeyDown handler, because both
					// paths commit the same setting.
					SetMaskValue(0xffff, value, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}		
		}

		/// <summary>
		/// Saves the day cooling text on focus as the rollback value for the two commit handlers
		/// that follow.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;		
		}

		/// <summary>
		/// Commits the day cooling setpoint on the Enter key with slot 17. Cooling setpoints accept
		/// the same signed range as the heating ones.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99))
					{
						Monitor.Enter((object)this);
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100));
						// For example, "26" becomes 2600 and "199,99" becomes 19999 before this
						// call.
						SetMaskValue(0xffff, value, 17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						String message = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}		
		}
	
		/// <summary>
		/// Re-commits the day cooling setpoint with slot 17 whenever focus leaves the box, using
		/// the same checks as the KeyDown path.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99))
				{
					Monitor.Enter((object)this);
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100));
					// The monitor is held only around the write and the lastvalue update. The
					// message box paths run without it.
					SetMaskValue(0xffff, value, 17);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}		
		}

		/// <summary>
		/// Saves the night cooling text on focus as the rollback value.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;		
		}

		/// <summary>
		/// Commits the night cooling setpoint on the Enter key with slot 18 after the shared range
		/// check.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
                    if ((System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99))
					{
						Monitor.Enter((object)this);
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100));
						// The value is rounded to whole hundredths, so "22,004" is sent as 2200
						// even though the text box keeps showing the original text.
						SetMaskValue(0xffff, value, 18);
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						String message = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}		
		}
	
		/// <summary>
		/// Focus-loss commit for the night cooling setpoint with slot 18. It behaves the same as
		/// the KeyDown handler apart from the key check.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99))
				{
					Monitor.Enter((object)this);
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100));
					// The slot matches the KeyDown handler so that both paths write the same
					// setting.
					SetMaskValue(0xffff, value, 18);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}		
		}

		/// <summary>
		/// Saves the depression cooling text on focus as the rollback value.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;		
		}

		/// <summary>
		/// Commits the depression cooling setpoint on the Enter key with slot 19. This is the last
		/// of the six setpoints that share the -200 to 199.99 range.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99))
					{
						Monitor.Enter((object)this);
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100));
						// "30,5" becomes 3050 here.
						SetMaskValue(0xffff, value, 19);
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						String message = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}		
		}
	
		/// <summary>
		/// Focus-loss commit for the depression cooling setpoint with slot 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99))
				{
					Monitor.Enter((object)this);
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100));
					// Before this call, invalid or unparsable text has already been routed to the
					// message box branch or the catch, so only in-range values reach it.
					SetMaskValue(0xffff, value, 19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}		
		}

		/// <summary>
		/// Keeps the lower relative correction text in its own field rather than lastvalue, so it
		/// is unaffected by the other setpoint boxes.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;		
		}

		/// <summary>
		/// Commits the lower relative correction on the Enter key. It accepts only values from just
		/// above -200 up to and including 0, and sends slot 32.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
                    // Zero passes the check while any positive entry fails, so the user must type
                    // the correction as zero or a negative number.
                    if ((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) & (System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200))
					{
						Monitor.Enter((object)this);
						// Multiplying by -100 flips the sign, so the stored value is never
						// negative. For example, "-1,5" gives 150, "0" gives 0 and "-199,99" gives
						// 19999.
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*(-100)));
						SetMaskValue(0xffff, value, 32);
					    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						String message = "Only number (-199,99 -> 0)";
						String caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
   					    // The rollback uses valueminreltempcorr, which was saved on focus or on
   					    // the last accepted commit of this box.
   					    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> 0)";
				String caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				// Parse errors restore this box's own remembered value, not the shared lastvalue.
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}		
		}
	
		/// <summary>
		/// Focus-loss commit for the lower relative correction. It uses the same range, sign flip
		/// and slot 32 as the KeyDown handler.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) & (System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200))
				{
					Monitor.Enter((object)this);
					// For example, "-0,25" becomes 25 after the sign flip.
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*(-100)));
					SetMaskValue(0xffff, value, 32);
				    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (-199,99 -> 0)";
					String caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
   					// The restored text is this box's own last accepted or focus-time value.
   					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (-199,99 -> 0)";
				String caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}		
		}

		/// <summary>
		/// Keeps the upper relative correction text in its own field, mirroring the lower
		/// correction box.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;		
		}

		/// <summary>
		/// Commits the upper relative correction limit on Enter. The value must be at least 0
		/// and at most 199.99.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any exception from parsing or committing ends in the catch below, which restores
			// valuemaxreltempcorr.
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
                    // Zero is accepted, as the message shows 0 as the lower bound.
                    if ((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0 & System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99))
					{
						Monitor.Enter((object)this);
						// Unlike the lower correction, no sign flip is applied: "2,5" becomes 250.
						long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*100));
						SetMaskValue(0xffff, value, 33);
					    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						String message = "Only number (0 -> 199,99)";
						String caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
   					    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception err)
			{
				String message = "Only number (0 -> 199,99)";
				String caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				// Restores the text saved on focus or by the last accepted commit of this box.
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}		
		}
	
		/// <summary>
		/// Focus-loss commit for the upper relative correction. It accepts 0 to 199.99 inclusive
		/// and sends slot 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0 & System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99))
				{
					Monitor.Enter((object)this);
					long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*100));
					// Slot 33 matches the KeyDown handler, and the scaling gives, for example,
					// 199.99 → 19999.
					SetMaskValue(0xffff, value, 33);
				    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					String message = "Only number (0 -> 199,99)";
					String caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
   					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception err)
			{
				String message = "Only number (0 -> 199,99)";
				String caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}		
		}
        /// <summary>
        /// Saves the minimum user setting text into the shared lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Commits the minimum user setting on the Enter key with slot 34, using the same signed
        /// range and scaling as the absolute setpoints.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Values from just above -200 up to 199.99 are accepted, so negative minimums
                    // such as "-5" are allowed.
                    if ((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99))
                    {
                        Monitor.Enter((object)this);
                        long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        // "-5" reaches this call as -500, and "12,345" rounds to 1234 because the
                        // halfway case goes to even.
                        SetMaskValue(0xffff, value, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception err)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the minimum user setting with slot 34. It sends the value again if
        /// it was already committed with Enter.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200 & System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99))
                {
                    Monitor.Enter((object)this);
                    long value = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    // The slot and scaling must stay in step with the KeyDown handler above.
                    SetMaskValue(0xffff, value, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception err)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the shared lastvalue, which holds this box's text from when it gained
                // focus unless another commit has changed it since.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

		#endregion
	}
}
