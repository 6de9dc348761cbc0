/*
 * Turns the remote 2 and remote 3 text boxes of this form into values sent through SetValue and
 * SetMaskValue. Each box follows the same cycle: its Enter handler copies the current text into
 * the shared lastvalue field. Pressing Return or moving focus away then parses and range-checks
 * the text, scales it, and sends it to one target field. Bad or out-of-range input shows a message
 * box and, in most handlers, restores the box from lastvalue. The place boxes pack a set-place and
 * show-place pair into one value, and the step boxes for the two remotes write separate byte masks
 * of the same step3 target.
 */
namespace Caldelio
{
	using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
	using ESG.RcWare.SCADA.Runtime.Shared;
	using System;
	using System.Windows.Forms;
	
	public partial class FormUIxxxBL_fw_0205 : System.Windows.Forms.Form
	{
		#region Class Member Declarations
		/// <summary>
		/// Set only by Tb_Rem3_Step_KeyDown, where it holds the shifted remote 3 step just before
		/// it goes to SetMaskValue; nothing else in this file reads it.
		/// </summary>
		private ushort shortvalue;
		/// <summary>
		/// One slot shared by every box: each Enter handler overwrites it with the text present
		/// when focus arrives, so it only ever holds the value of the box entered most recently.
		/// Rejection paths write it back into the box, and a successful send stores the accepted
		/// text here.
		/// </summary>
		public string lastvalue;
		private System.Windows.Forms.TextBox Tb_Rem2_Value;
		private System.Windows.Forms.TextBox Tb_Rem3_Value;
		/// <summary>
		/// The SetPlace and ShowPlace boxes are read in pairs: editing either box of a remote sends
		/// both values packed into one number.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Rem1_SetPlace;
		private System.Windows.Forms.TextBox Tb_Rem1_ShowPlace;
		private System.Windows.Forms.TextBox Tb_Rem2_SetPlace;
		private System.Windows.Forms.TextBox Tb_Rem2_ShowPlace;
		/// <summary>
		/// Step, Max and Min boxes are parsed as decimal numbers and scaled by 100 before they are
		/// sent.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Rem2_Step;
		private System.Windows.Forms.TextBox Tb_Rem2_Max;
		private System.Windows.Forms.TextBox Tb_Rem2_Min;
		private System.Windows.Forms.TextBox Tb_Rem3_Step;
		private System.Windows.Forms.TextBox Tb_Rem3_Max;
		private System.Windows.Forms.TextBox Tb_Rem3_Min;
		#endregion
		#region Event Handlers
		
		/// <summary>
		/// Validates the remote 1 set-place box when focus leaves it. It packs that box with the
		/// remote 1 show-place box and sends the result to decplaces4; on failure it shows a
		/// message and puts lastvalue back into the box.
		/// </summary>
		private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try {
				// Relational operators bind tighter than ^, so this is (x <= 2) XOR (x < 0). For 1
				// it is true ^ false and passes. For -1 it is true ^ true and fails, and for 3 it
				// is false ^ false and fails, so only 0 to 2 inclusive get through.
				if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_SetPlace.Text) < 0)
				{
					// The try/finally releases the lock on the form even if the parse of the other
					// box or SetValue throws. The exception then still reaches the outer catch.
					System.Threading.Monitor.Enter(this);
					try {
					// The show-place box is parsed here without a range check of its own.
					// Non-numeric text there throws a FormatException, which ends in the catch
					// below and resets the set-place box, not this one. Convert.ToInt64 rounds to
					// the nearest integer, so 1.6 becomes 2.
					short showplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem1_ShowPlace.Text)));
					short setplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem1_SetPlace.Text)));
					// Set place goes in the high byte and show place in the low byte. With set
					// place 2 and show place 1, this is 2 << 8 = 512, plus 1, giving 513.
					// Convert.ToInt16 throws an OverflowException if the shifted value passes
					// 32767, for example a set place of 128.
					Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
					SetValue(value, this.decplaces4);
					lastvalue = this.Tb_Rem1_SetPlace.Text;
					} finally {
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					// Undoes the rejected edit so the box shows the text held in lastvalue again.
					Tb_Rem1_SetPlace.Text = lastvalue;
				}
			
			} catch (Exception ex) {
				// Any parse, overflow or send failure lands here and gives the same message and
				// restore as a range rejection. Exceptions are not told apart.
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem1_SetPlace.Text = lastvalue;
			}
		
		}
		
		/// <summary>
		/// Records the text before editing so a rejected entry in the remote 2 value box can be
		/// rolled back.
		/// </summary>
		private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem2_Value.Text;
		}
		
		/// <summary>
		/// Sends the remote 2 value when Return is pressed; other keys pass through untouched. The
		/// Leave handler below repeats the same send when focus then moves on, so one confirmed
		/// entry can reach SetValue twice.
		/// </summary>
		private void Tb_Rem2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						// Scales to hundredths. 12.34 * 100 is not exact in floating point, but
						// Convert.ToInt64 rounds to the nearest integer, so the result is 1234;
						// -199.99 becomes -19999.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
						// The scaled integer goes to SetValue with the remote2 field as its
						// target.
						SetValue(value, this.remote2);
						lastvalue = this.Tb_Rem2_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_Value.Text = lastvalue;
						
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Value.Text = lastvalue;
			}
		}
	
		/// <summary>
		/// Same check, scaling and send as the KeyDown handler, run whenever the remote 2 value box
		/// loses focus, whether or not the text changed.
		/// </summary>
		private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);						
					SetValue(value, this.remote2);
					lastvalue = this.Tb_Rem2_Value.Text;	
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Value.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Value.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 2 step text for rollback on a rejected entry.
		/// </summary>
		private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem2_Step.Text;
		}
		
		private void Tb_Rem2_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					// (x <= 2.55) XOR (x <= 0): 1.5 gives true ^ false and passes. 0 gives true ^
					// true and fails, and 3 gives false ^ false and fails, so accepted steps are
					// above 0 up to 2.55.
					if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
					{
						System.Threading.Monitor.Enter(this);
						// Hundredths again: 1.5 becomes 150. The upper limit of 2.55 keeps the
						// result at most 255, so it fits in one byte. 2.55 * 100 is slightly under
						// 255 in floating point, and rounding brings it back to 255.
						ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Step.Text) * 100));
						// Mask 255 selects the low byte, and the value is left unshifted to sit
						// there. The remote 3 step handlers use mask 65280 on the same step3
						// target, so the two steps use bytes that do not overlap.
						SetMaskValue(255, value, this.step3);
						lastvalue = this.Tb_Rem2_Step.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_Step.Text = lastvalue;
						
					}
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Step.Text = lastvalue;
			}
		}
		
		private void Tb_Rem2_Step_Leave(object sender, System.EventArgs e)
		{
			try {
				// Leave counterpart of the remote 2 step KeyDown: same range, scaling and low-byte
				// mask.
				if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Step.Text) * 100));					
					SetMaskValue(255, value, this.step3);
					lastvalue = this.Tb_Rem2_Step.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Step.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Step.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 2 minimum text for rollback.
		/// </summary>
		private void Tb_Rem2_Min_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem2_Min.Text;
		}
		
		private void Tb_Rem2_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					// Same above -200 to 199.99 window as the value box, tested with the same XOR
					// of two comparisons.
					if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);
						// The minimum is scaled to hundredths like the value, so -10.5 is sent as
						// -1050 to minremote2.
						SetValue(value, this.minremote2);
						lastvalue = this.Tb_Rem2_Min.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_Min.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Min.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Sends the remote 2 minimum on focus loss with the same rules as its KeyDown handler.
		/// </summary>
		private void Tb_Rem2_Min_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Min.Text) * 100));						
					SetValue(value, this.minremote2);
					lastvalue = this.Tb_Rem2_Min.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Min.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Min.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 2 maximum text for rollback.
		/// </summary>
		private void Tb_Rem2_Max_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem2_Max.Text;
		}
		
		private void Tb_Rem2_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
						// Maximum scaled to hundredths, for example 150.25 becomes 15025, and sent
						// to maxremote2. Nothing here compares it with the minimum box.
						SetValue(value, this.maxremote2);
						lastvalue = this.Tb_Rem2_Max.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_Max.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Max.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Sends the remote 2 maximum on focus loss with the same rules as its KeyDown handler.
		/// </summary>
		private void Tb_Rem2_Max_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text) * 100));						
					SetValue(value, this.maxremote2);
					lastvalue = this.Tb_Rem2_Max.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Max.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Max.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 2 show-place text for rollback.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem2_ShowPlace.Text;
		}
		
		private void Tb_Rem2_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 to 2 inclusive through the same XOR as the remote 1 place check.
					if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem2_ShowPlace.Text) < 0)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						// Both remote 2 place boxes are read, but only the box being edited was
						// range-checked. Unparseable text in the set-place box throws into the
						// catch, which resets this show-place box.
						short showplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_ShowPlace.Text)));
						short setplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_SetPlace.Text)));
						// Same packing as remote 1: set place 1 with show place 2 gives 256 + 2 =
						// 258.
						Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
						// Remote 2 places go to decplaces5, while remote 1 uses decplaces4.
						SetValue(value, this.decplaces5);
						lastvalue = this.Tb_Rem2_ShowPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_ShowPlace.Text = lastvalue;
						
					}
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_ShowPlace.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Sends the packed remote 2 places on focus loss, with the lock released in finally as in
		/// the KeyDown version.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem2_ShowPlace.Text) < 0)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					short showplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_ShowPlace.Text)));
					short setplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_SetPlace.Text)));
					Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
					SetValue(value, this.decplaces5);
					lastvalue = this.Tb_Rem2_ShowPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_ShowPlace.Text = lastvalue;
					
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_ShowPlace.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 2 set-place text for rollback.
		/// </summary>
		private void Tb_Rem2_SetPlace_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem2_SetPlace.Text;
		}
		
		private void Tb_Rem2_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					// Same 0 to 2 check, applied here to the set-place box.
					if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem2_SetPlace.Text) < 0)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						short showplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_ShowPlace.Text)));
						// Editing the set place still re-reads the show-place box, so every send
						// carries the current pair.
						short setplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_SetPlace.Text)));
						Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
						SetValue(value, this.decplaces5);
						lastvalue = this.Tb_Rem2_SetPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_SetPlace.Text = lastvalue;
						
					}
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_SetPlace.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Set-place focus loss sends the same packed pair to decplaces5.
		/// </summary>
		private void Tb_Rem2_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem2_SetPlace.Text) < 0)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					short showplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_ShowPlace.Text)));
					short setplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem2_SetPlace.Text)));
					Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
					SetValue(value, this.decplaces5);
					lastvalue = this.Tb_Rem2_SetPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_SetPlace.Text = lastvalue;
					
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_SetPlace.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 3 value text for rollback.
		/// </summary>
		private void Tb_Rem3_Value_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem3_Value.Text;
		}
		
		private void Tb_Rem3_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						// Hundredths scaling as for remote 2, so 7.5 becomes 750, sent to remote3.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
						SetValue(value, this.remote3);
						lastvalue = this.Tb_Rem3_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem3_Value.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Value.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Sends the remote 3 value on focus loss with the same range and scaling.
		/// </summary>
		private void Tb_Rem3_Value_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Value.Text) * 100));						
					SetValue(value, this.remote3);
					lastvalue = this.Tb_Rem3_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem3_Value.Text = lastvalue;
					
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Value.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 3 step text for rollback.
		/// </summary>
		private void Tb_Rem3_Step_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem3_Step.Text;
		}
		
		private void Tb_Rem3_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
					{
						System.Threading.Monitor.Enter(this);
						// Scales to hundredths and then shifts eight bits into the high byte: 1.5
						// gives 150, and 150 << 8 is 38400. The 2.55 limit keeps the shifted value
						// at most 255 << 8 = 65280, within ushort.
						ushort value = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Step.Text) * 100)) << 8);
						shortvalue = value;
						// Mask 65280 covers the high byte, the part the remote 2 step's mask 255
						// leaves out, on the same step3 target.
						SetMaskValue((Int64) 65280, shortvalue, this.step3);
						lastvalue = this.Tb_Rem3_Step.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem3_Step.Text = lastvalue;
						
					}
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Step.Text = lastvalue;
			}
		}
		
		private void Tb_Rem3_Step_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Step.Text) * 100)) << 8);
					// Focus-loss send of the shifted remote 3 step. It passes the local value
					// directly and does not update shortvalue.
					SetMaskValue((Int64) 65280, value, this.step3);
					lastvalue = this.Tb_Rem3_Step.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem3_Step.Text = lastvalue;
					
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Step.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps the remote 3 minimum text, though the handlers below never restore from it.
		/// </summary>
		private void Tb_Rem3_Min_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem3_Min.Text;
		}
		
		private void Tb_Rem3_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
						SetValue(value, this.minremote3);
						// A successful send here leaves lastvalue unchanged.
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						// Rejection only shows the message; the box keeps the text that was
						// rejected.
						result = MessageBox.Show(message, caption, buttons);
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
			}
		}
		
		/// <summary>
		/// Focus-loss send of the remote 3 minimum to minremote3. Like the KeyDown version, it
		/// neither updates nor restores lastvalue.
		/// </summary>
		private void Tb_Rem3_Min_Leave(object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Min.Text) * 100));						
					SetValue(value, this.minremote3);
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
			}
		}
		
		/// <summary>
		/// Keeps the remote 3 maximum text on entry.
		/// </summary>
		private void Tb_Rem3_Max_Enter(object sender, System.EventArgs e)
		{			
			lastvalue = this.Tb_Rem3_Max.Text;
		}
		
		private void Tb_Rem3_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
						// Scaled maximum, for example 120 becomes 12000, sent to maxremote3
						// without updating lastvalue.
						SetValue(value, this.maxremote3);
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						// As with the remote 3 minimum, only a message is shown and the box text
						// is left as typed.
						result = MessageBox.Show(message, caption, buttons);
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
			}
		}
		#endregion
	}
}
