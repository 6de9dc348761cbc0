#region Imports
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

#endregion

namespace Caldelio
{	
	/// <summary>
	/// Summary description for Form_id_F020_fw_0113.
	/// </summary>
	public partial class Form_id_F020_fw_0113 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Value of the minimum-correction box captured on Enter and restored when an entry is
		/// rejected. It is kept apart from lastvalue so the two correction boxes never restore each
		/// other's text.
		/// </summary>
		String valueminreltempcorr;
		/// <summary>
		/// Saved text of the maximum-correction box. It is set on Enter and after each accepted
		/// write, and put back when an entry is rejected, the same way valueminreltempcorr serves
		/// the minimum box.
		/// </summary>
		String valuemaxreltempcorr;
		/// <summary>
		/// Shared by all setpoint boxes. It is safe to share only because each box's Enter handler
		/// refreshes it before editing starts, so it always holds the text of the box that has
		/// focus.
		/// </summary>
		String lastvalue;
		/// <summary>
		/// These are the nine entry boxes edited by the handlers below. Each handler reads and
		/// writes only its own box's Text and the saved-text field that box uses. Apart from the
		/// day heating box, each box has an Enter handler that saves its text before editing.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
		private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
		private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
		private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
		private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
		private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
		private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
		private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
		private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;

		/// <summary>
		/// Commits the day heating setpoint when Return is pressed. The Leave handler repeats the
		/// same check and write, so leaving the box after Return writes the value a second time.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				// Only Return triggers validation here. The handler ignores every other key, so
				// typing continues normally until Return is pressed or focus leaves the box.
				if( e.KeyCode == Keys.Return ) {
					// The XOR accepts a value only when exactly one comparison holds, which gives
					// the range -200 < value <= 199.99. At -200 or below both comparisons are
					// true, and above 199.99 both are false, so either case is rejected.
					if(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200) {
						// The lock is held around the device write and the lastvalue update, so
						// the write and the remembered text are set together.
						System.Threading.Monitor.Enter(this);
						// Scales to hundredths for the register. For example, 21.5 becomes 2150.
						// Convert.ToInt64 rounds to the nearest whole number, so 0.29 * 100 =
						// 28.999999999999996 becomes 29 rather than 28.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
						// The third argument selects the target for this field. Each setpoint box
						// passes its own number, from 14 to 19 and then 32, 33 and 34.
						SetMaskValue(65535, val,14);
						// Because the accepted text is recorded here, a later rejected entry in
						// this box falls back to this value rather than to the text from before
						// the edit.
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						// The same string serves as both message text and caption. Show blocks
						// until OK is pressed, so the box is restored only after the user
						// dismisses the message.
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
						// A rejected entry puts back the text saved on Enter or by the last
						// accepted write. Nothing is sent to the device.
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			} catch(Exception ex) {
				// Any exception raised inside the try block ends here, whether it comes from
				// parsing or from the write. It gets the same message and restore as an
				// out-of-range value.
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Validates and writes on focus loss, using the same range and target as the Return
		/// handler.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			// Leave runs every time focus moves away, so even an unchanged value is parsed and
			// written again. For example, if 250 is typed and Return pressed, KeyDown restores
			// lastvalue; when focus then moves on, this handler checks the restored text and
			// writes it if it is in range.
			try {
				// Same XOR test as in KeyDown. For example, 199.999 makes both comparisons false
				// and is rejected. -199.999 makes only the first one true and is accepted.
				if(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					// At the edges of the accepted range, 199.99 gives 19999, and -199.999 gives
					// -19999.9, which rounds to -20000. The value passed on therefore lies between
					// -20000 and 19999.
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
					SetMaskValue(65535, val,14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					// An out-of-range number is not clamped to the nearest limit. The box goes
					// back to the saved text, and nothing is written for that entry.
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the current text so a rejected edit can be undone.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			// Tabbing or clicking into the box runs this before any keystroke, so the saved text
			// is the box's content as it was before the user's edit.
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Return handler for the night heating box. It differs from the day heating handler only
		/// in the box it reads and the target it passes.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try 
			{
				if( e.KeyCode == Keys.Return ) {
					// Accepts -200 < value <= 199.99, the same XOR rule as the other setpoints.
					if(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200) {
						System.Threading.Monitor.Enter(this);
						// Digits beyond the second decimal are kept until rounding. 18.375 becomes
						// 1837.5, and Convert.ToInt64 rounds a half to the even neighbour, giving
						// 1838. Likewise 0.125 becomes 12.5, which gives 12.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
						// Target 15, with the same scaling by 100.
						SetMaskValue(65535, val,15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						// The lock is taken only after the range check passes, so a rejected entry
						// never acquires it.
						System.Threading.Monitor.Exit(this);
					} else {
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
						// The restored text is neither checked nor written here. The Leave handler
						// does that when focus moves on.
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss handler for the night heating box, using the same checks, scaling and target
		/// as its Return handler. Pressing Return and then leaving therefore writes the value
		/// twice.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try {
				if(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
					// This uses the same call and target as the Return path, so a value already
					// written on Return is sent again here.
					SetMaskValue(65535, val,15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
					// After the restore, focus still moves on. The next Enter in a setpoint box
					// overwrites lastvalue anyway.
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the depression heating box's text into the shared lastvalue before editing starts.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Return handler for the depression heating box, following the same pattern as the other
		/// setpoint boxes.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try 
			{
				if( e.KeyCode == Keys.Return ) {
					// Range -200 < value <= 199.99, identical to the other setpoints.
					if(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200) {
						System.Threading.Monitor.Enter(this);
						// The sign is kept. For example, -5.5 becomes -550, unlike the minimum
						// correction box, which negates its input.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
						// Target 16.
						SetMaskValue(65535, val,16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
						// Puts back the text this box saved on Enter or after its last accepted
						// write.
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the depression heating Return handler, with the same range and
		/// target.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try {
				if(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
					// The same target as the Return path, so both paths write identical numbers
					// for the same text.
					SetMaskValue(65535, val,16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day cooling box's text into lastvalue, replacing whatever another setpoint box
		/// left there.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Return handler for the day cooling box. Its range and scaling match the heating
		/// setpoints.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try 
			{
				if( e.KeyCode == Keys.Return ) {
					if(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200) {
						System.Threading.Monitor.Enter(this);
						// For example, 26 becomes 2600, and 26.05 becomes 2605.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
						// Target 17.
						SetMaskValue(65535, val,17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
						// A rejected value restores the text from Enter or from this box's last
						// accepted write.
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Validates and writes the day cooling value on focus loss, just as its Return handler
		/// does.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try {
				if(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
					// Writing again here means that leaving the box always sends its current
					// in-range value, even when nothing was edited.
					SetMaskValue(65535, val,17);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the night cooling box's text for restoring a rejected edit.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Return handler for the night cooling box, with the same range and scaling as the other
		/// setpoints.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try 
			{
				if( e.KeyCode == Keys.Return ) {
					if(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200) {
						System.Threading.Monitor.Enter(this);
						// For example, -12.345 becomes -1234.5, which rounds to the even
						// neighbour, giving -1234.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
						// Target 18.
						SetMaskValue(65535, val,18);
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
						// Restores the saved text. No write is made for the rejected entry.
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					}
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the night cooling Return handler.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try {
				if(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
					// The same target as in KeyDown, so Return followed by leaving sends the value
					// twice.
					SetMaskValue(65535, val,18);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression cooling box's text into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Return handler for the depression cooling box, following the same cycle as the other
		/// setpoints.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try 
			{
				if( e.KeyCode == Keys.Return ) {
					if(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200) {
						System.Threading.Monitor.Enter(this);
						// For example, 30 becomes 3000. The sign and scale match every setpoint
						// box except the two corrections.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
						// Target 19.
						SetMaskValue(65535, val,19);
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
						// The message shows the setpoint range even for values above 199.99, since
						// all rejected setpoints share it.
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the depression cooling Return handler.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{
			try {
				if(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
					// This is the last setpoint target. The correction boxes and the minimum user
					// setting follow with their own numbers.
					SetMaskValue(65535, val,19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Uses its own restore field, valueminreltempcorr, not lastvalue.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			// Because this box keeps its own restore field, visiting it leaves lastvalue
			// unchanged, so a setpoint box's saved text survives.
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Return handler for the minimum correction box. It accepts zero and negative numbers only
		/// and writes their magnitude.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if( e.KeyCode == Keys.Return ) {
					// Accepts -200 < value <= 0. Zero is allowed and -200 is not.
					if(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200) {
						// The lock is taken after the range check, just as in the setpoint
						// handlers.
						System.Threading.Monitor.Enter(this);
						// Multiplying by -100 stores the magnitude as a positive number. For
						// example, -1.5 becomes 150 and 0 becomes 0.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*-100);
						// Target 32.
						SetMaskValue(65535, val,32);
						// Saving after the write means the next rejected entry restores this
						// accepted value, for example -1.5, and not the text captured on Enter.
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						// This message shows the range of this box, not the setpoint message.
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> 0)")), ((String)("Only number (-199,99 -> 0)")), MessageBoxButtons.OK );
						// Restores the value saved on Enter or by the last accepted write of this
						// box.
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			} catch(Exception ex) {
				// Parsing errors and write errors alike restore the minimum correction text saved
				// for this box.
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> 0)")), ((String)("Only number (-199,99 -> 0)")), MessageBoxButtons.OK );
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the minimum correction Return handler.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try {
				// Same range and negated scaling as the Return handler, so both paths write the
				// same number.
				if(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					// The negation also runs through rounding. For example, -0.125 times -100
					// gives 12.5, which Convert.ToInt64 rounds to the even neighbour, 12.
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*-100);
					SetMaskValue(65535, val,32);
					// The accepted text becomes the restore point for this box only.
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> 0)")), ((String)("Only number (-199,99 -> 0)")), MessageBoxButtons.OK );
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> 0)")), ((String)("Only number (-199,99 -> 0)")), MessageBoxButtons.OK );
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Uses its own restore field, valuemaxreltempcorr.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			// Saving into valuemaxreltempcorr leaves lastvalue unchanged, so the setpoint boxes
			// keep their saved text.
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Return handler for the maximum correction box. It accepts zero and positive numbers
		/// only.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if( e.KeyCode == Keys.Return ) {
					// XOR of "<= 199.99" and "< 0" accepts 0 <= value <= 199.99. A negative entry
					// makes both comparisons true, so it is rejected and the saved value comes
					// back.
					if(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0) {
						// The lock is acquired only after the value passes the 0 to 199.99 check.
						System.Threading.Monitor.Enter(this);
						// Positive scaling. For example, 3.25 becomes 325.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
						// Target 33.
						SetMaskValue(65535, val,33);
						// Records the accepted text so a later rejected entry falls back to it.
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						// For example, -1 or 250 reaches this branch. The message gives the range
						// of this box, and the saved text comes back.
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (0 -> 199,99)")), ((String)("Only number (0 -> 199,99)")), MessageBoxButtons.OK );
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			} catch(Exception ex) {
				// Any exception in the block ends here and restores the maximum correction text.
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (0 -> 199,99)")), ((String)("Only number (0 -> 199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the maximum correction Return handler.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try {
				// Same range and scaling as the Return handler for this box.
				if(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0) {
					System.Threading.Monitor.Enter(this);
					// 199.99 becomes 19999 after rounding, the largest value this box passes on,
					// and 0 gives 0, so the value passed on lies between 0 and 19999.
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
					SetMaskValue(65535, val,33);
					// This box's restore point changes only when a value has been accepted.
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (0 -> 199,99)")), ((String)("Only number (0 -> 199,99)")), MessageBoxButtons.OK );
					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (0 -> 199,99)")), ((String)("Only number (0 -> 199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Shares lastvalue with the other setpoint boxes. Refreshing it here keeps restore working
		/// for this box.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// Return handler for the minimum user setting. Its range and scaling match the setpoint
		/// boxes, but it passes its own target.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try 
			{
				if( e.KeyCode == Keys.Return ) {
					// Accepts -200 < value <= 199.99.
					if(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200) {
						System.Threading.Monitor.Enter(this);
						// For example, 15.25 becomes 1525. Out-of-range or unparsable text never
						// reaches this line.
						Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100);
						// Target 34, scaled by 100. For example, 16 becomes 1600.
						SetMaskValue(65535, val,34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
						// Restores from the shared lastvalue, which this box's Enter handler
						// refreshed.
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the minimum user setting Return handler.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try {
				// Same check and target as the Return handler, repeated on focus loss.
				if(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200) {
					System.Threading.Monitor.Enter(this);
					Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100);
					SetMaskValue(65535, val,34);
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
					// The monitor is released after lastvalue is saved, in the same order as on
					// the Return path.
					System.Threading.Monitor.Exit(this);
				} else {
					System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
					Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
			} catch(Exception ex) {
				System.Windows.Forms.DialogResult mbr = MessageBox.Show(((String)("Only number (-199,99 -> +199,99)")), ((String)("Only number (-199,99 -> +199,99)")), MessageBoxButtons.OK );
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

	}
}
