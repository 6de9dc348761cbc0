using System;
using System.Windows.Forms;


namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0206 : System.Windows.Forms.Form
	{
	/// <summary>
	/// One field is shared by every text box. Each Enter handler overwrites it, so it always holds
	/// the text of the box that last got focus or was last written.
	/// </summary>
	public string lastvalue;

		/// <summary>
		/// Heating-curve box. Its handlers accept only the whole numbers 1 to 4 and send them
		/// without scaling.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
		/// <summary>
		/// Hot-water setpoint box. The _Min and _Max boxes declared below share its range check and
		/// ×100 scaling but are written under their own identifiers.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp;
		/// <summary>
		/// Outdoor setpoint box, with matching _Min and _Max boxes below that are checked the same
		/// way.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp;
		/// <summary>
		/// Minimum relative humidity box. Of the handlers here, only a Return press commits it.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Humidity_MinRH;
		/// <summary>
		/// Every label declared in this block is a unit caption that the mode combo rewrites as a
		/// group of thirteen.
		/// </summary>
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		/// <summary>
		/// Its displayed text, not its selected index, decides which unit caption is shown.
		/// </summary>
		private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;
		private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Max;
		private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;
		private System.Windows.Forms.Label label47;
		/// <summary>
		/// Step box. It is the only field sent through SetMaskValue and the only one whose lock is
		/// released in a finally.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Temperature_Step;
		private System.Windows.Forms.Label label51;
		/// <summary>
		/// Relative humidity setpoint box, committed both on Return and on Leave.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Humidity_SetRH;	
		
		

		private void Tb_Temperature_Step_Leave(object sender, System.EventArgs e)
		{
			// Any exception raised in this try, whether from parsing or from SetMaskValue, reaches
			// the catch below. It then gets the same message and revert as a range error.
			try
			{
				// The XOR passes only when -0.01 < x <= 2.55: above 2.55 both sides are false,
				// and at or below -0.01 both are true, so either way the result is false.
				if ((Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
				{
					// The lock is taken on the form instance and released in the finally, so it is
					// exited even when SetMaskValue throws. Worked example: 2.55 * 100 gives
					// 254.99999999999997 as a double, and Convert.ToInt64 rounds that to 255.
					System.Threading.Monitor.Enter( this);
					try
					{
					// The entry is stored in hundredths, so 1.25 becomes 125. Convert.ToInt64
					// rounds to the nearest whole number, with ties going to the even one.
					UInt16 VALUE = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100));
					// This is the only field written through SetMaskValue. The 255 and step1 are
					// passed exactly as they stand.
					this.SetMaskValue(255, VALUE, step1);
					// lastvalue is updated only after a successful write, so a later rejection
					// restores the text that was last written.
					lastvalue = Tb_Temperature_Step.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit( this);
					}
				}
				else
				{
					string messageBoxText = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					// Assigning Text raises TextChanged, not Leave, so the restored text is not
					// checked or sent again by this handler.
					Tb_Temperature_Step.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// This saves the current text when focus arrives, so a rejected entry can be reverted. The
		/// Step box has no Enter handler here, so its revert uses whatever lastvalue already holds.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetOutsideTemp.Text;
		}

		/// <summary>
		/// Only Return commits the entry. Other keys pass through without parsing, so partial input
		/// can be typed freely.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{				
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// This is the same half-open window as the Step field: -200 < x <= 199.99.
					if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200))
					{
						// The lock is held across the SetValue call and the lastvalue update, so
						// both happen inside one Enter/Exit pair on the form.
						System.Threading.Monitor.Enter( this);
						// This uses the same hundredths scaling, for example 21.5 becomes 2150.
						// The value stays Int64 here, unlike the UInt16 Step value.
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
						// Return and Leave both write. Pressing Return and then tabbing away sends
						// the same value twice.
						this.SetValue(VALUE, setoutsidetemp);
						// The text is recorded after SetValue. If the Leave that follows meets
						// unparsable text, the box therefore goes back to the value this Return
						// just sent.
						lastvalue = Tb_Temperature_SetOutsideTemp.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						// Reached for 200 or more and for -200 or less. For example, 199.99
						// passes, while 199.995 and -200 are refused here.
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetOutsideTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The Leave handler repeats the KeyDown logic, so a value is committed even when the user
		/// moves on without pressing Return.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Leave(object sender, System.EventArgs e)
		{
			// This runs whenever focus moves elsewhere. After a Return was rejected, the restored
			// text is written here on leaving, provided it parses and lies in range.
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter( this);
					// Worked example: 0.125 * 100 is exactly 12.5, and Convert.ToInt64 rounds that
					// tie to the even 12. 21.5 gives 2150 with no rounding.
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
					this.SetValue(VALUE, setoutsidetemp);
					lastvalue = Tb_Temperature_SetOutsideTemp.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					// The revert uses lastvalue, which the Enter handler set from this box unless
					// another handler has written it since.
					string messageBoxText = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetOutsideTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the minimum box's text for revert, overwriting whatever another box stored in
		/// lastvalue.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
		}

		/// <summary>
		/// This is the minimum outdoor limit. It is checked and scaled like the setpoint and
		/// written to minoutsidetemp. No comparison is made against the maximum field.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same window as the setpoint: -200 < x <= 199.99, with both sides parsed from
					// the same text.
					if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
					{
						System.Threading.Monitor.Enter( this);
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
						// The scaling is the same as the setpoint's, so -10 becomes -1000. Only
						// the minoutsidetemp identifier differs from the setpoint's write.
						this.SetValue(VALUE, minoutsidetemp);
						lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						// The rejected text is discarded and the saved text put back. Nothing is
						// sent for this press.
						Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave path for the minimum. It is identical to the Return path apart from the missing
		/// key test, so tabbing away also commits.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
				{
					System.Threading.Monitor.Enter( this);
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
					// Return followed by leaving the box sends this identifier twice with the same
					// value.
					this.SetValue(VALUE, minoutsidetemp);
					lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					string messageBoxText = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the maximum box's text for revert when it gains focus.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
		}

		/// <summary>
		/// This is the maximum outdoor limit, handled the same way and written to maxoutsidetemp.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{				
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The window is the same, and the maximum is not compared with the minimum
					// box's value. A maximum of -50 with a minimum of 50 is accepted.
					if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
					{
						System.Threading.Monitor.Enter( this);
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
						// Worked example: 150 becomes 15000 and is sent under maxoutsidetemp.
						this.SetValue(VALUE, maxoutsidetemp);
						lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave path for the maximum. It uses the same check, scaling and identifier as its Return
		/// path.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
				{
					System.Threading.Monitor.Enter( this);
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
					// lastvalue is set only after this write, so a failure in SetValue leaves the
					// earlier saved text for the catch to restore.
					this.SetValue(VALUE, maxoutsidetemp);
					lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					string messageBoxText = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the hot-water setpoint text for revert.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp.Text;
		}

		/// <summary>
		/// This is the hot-water setpoint. It uses the same -200 &lt; x &lt;= 199.99 window and the
		/// ×100 scaling.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// For example, 55 passes, 200 is refused, and 55.5 passes because fractions
					// are allowed here, unlike on the heating curve.
					if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter( this);
						// Worked example: 55.5 becomes 5550, and 60 becomes 6000.
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
						this.SetValue(VALUE, setdhwtemp);
						lastvalue = Tb_Temperature_SetDHWTemp.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDHWTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}

		}

		/// <summary>
		/// Leave path for the hot-water setpoint, with the same check and write as Return.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter( this);
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
					// Written under setdhwtemp, the same identifier the Return path uses.
					this.SetValue(VALUE, setdhwtemp);
					lastvalue = Tb_Temperature_SetDHWTemp.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					string messageBoxText = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetDHWTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}

		}

		/// <summary>
		/// Saves the hot-water minimum text for revert.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
		}

		/// <summary>
		/// This is the hot-water minimum. It has no cross-check against the setpoint or the
		/// maximum.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same window as the other temperature boxes. Negative minimums such as -5
					// therefore pass.
					if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
					{
						System.Threading.Monitor.Enter( this);
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
						// Worked example: -5 becomes -500 and is sent under mindhwtemp.
						this.SetValue(VALUE, mindhwtemp);
						lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}

		}

		/// <summary>
		/// Leave path for the hot-water minimum. It commits even without a Return press.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
				{
					System.Threading.Monitor.Enter( this);
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
					this.SetValue(VALUE, mindhwtemp);
					lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					string messageBoxText = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}

		}

		/// <summary>
		/// Saves the hot-water maximum text for revert.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
		}

		/// <summary>
		/// This is the hot-water maximum, handled the same way as the minimum.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same window. The value is not compared with the setpoint or the minimum
					// before it is sent.
					if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
					{
						System.Threading.Monitor.Enter( this);
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
						// Worked example: 65 becomes 6500 and is sent under maxdhwtemp.
						this.SetValue(VALUE, maxdhwtemp);
						lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}

		}

		/// <summary>
		/// Leave path for the hot-water maximum, identical to its Return path apart from the key
		/// test.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
				{
					System.Threading.Monitor.Enter( this);
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
					this.SetValue(VALUE, maxdhwtemp);
					lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					string messageBoxText = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}

		}

		/// <summary>
		/// Saves the heating-curve text for revert.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetHeatingCurve.Text;
		}

		/// <summary>
		/// Commits the curve on Return. The extra % 1 test rejects fractions that the range check
		/// alone would pass.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// This passes for the whole numbers 1 to 4, as the message says 1 -> 4.
					if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
					{
						System.Threading.Monitor.Enter( this);
						// There is no ×100 here because the curve is written as a whole number.
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
						// Worked example: 3 is sent as 3, and text such as "3.0" also parses to 3
						// and is sent as 3.
						this.SetValue(VALUE, setheatingcurve);
						// lastvalue stores the text as typed, so "3.0" rather than "3" is what a
						// later revert restores.
						lastvalue = Tb_Temperature_SetHeatingCurve.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						// Examples that reach here: 2.5 fails the % 1 test, while 0 and 5 fail the
						// range.
						string messageBoxText = "Only number (1 -> 4)";
						string caption = "Only number (1 -> 4)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetHeatingCurve.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (1 -> 4)";
				string caption = "Only number (1 -> 4)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}

		}

		/// <summary>
		/// Leave path for the curve. It uses the same combined range and whole-number test as
		/// Return.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Both parts must hold. With 4.5, the XOR is false and the % 1 test fails too.
				// With 0, x <= 4 and x < 1 are both true, so the XOR is false.
				if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
				{
					System.Threading.Monitor.Enter( this);
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
					// Written under setheatingcurve with no scaling, unlike every other SetValue
					// call in this form.
					this.SetValue(VALUE, setheatingcurve);
					lastvalue = Tb_Temperature_SetHeatingCurve.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					string messageBoxText = "Only number (1 -> 4)";
					string caption = "Only number (1 -> 4)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetHeatingCurve.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (1 -> 4)";
				string caption = "Only number (1 -> 4)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}

		}

		/// <summary>
		/// Only the unit labels change. The numbers already in the boxes and on the device are not
		/// converted between °C and °F.
		/// </summary>
		private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The two ifs compare exact strings. Any other combo text leaves the labels as they
			// were.
			if (Cb_Temperature_OperationMode.Text == "°F")
			{
				// The °F block sets all thirteen unit captions. Neither block converts any value.
				this.label22.Text = "°F";
				this.label23.Text = "°F";
				this.label27.Text = "°F";
				this.label36.Text = "°F";
				this.label37.Text = "°F";
				this.label47.Text = "°F";
				this.label51.Text = "°F";
				this.label28.Text = "°F";
				this.label40.Text = "°F";
				this.label41.Text = "°F";
				this.label29.Text = "°F";
				this.label44.Text = "°F";
				this.label45.Text = "°F";
			}
			// The two ifs are not chained with else, but the text can equal only one of the two
			// strings, so at most one block runs.
			if (Cb_Temperature_OperationMode.Text == "°C")
			{
				this.label22.Text = "°C";
				this.label23.Text = "°C";
				this.label27.Text = "°C";
				this.label36.Text = "°C";
				this.label37.Text = "°C";
				this.label47.Text = "°C";
				this.label51.Text = "°C";
				this.label28.Text = "°C";
				this.label40.Text = "°C";
				this.label41.Text = "°C";
				this.label29.Text = "°C";
				this.label44.Text = "°C";
				this.label45.Text = "°C";
			}
		}

		/// <summary>
		/// Saves the humidity setpoint text for revert.
		/// </summary>
		private void Tb_Humidity_SetRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_SetRH.Text;
		}

		/// <summary>
		/// Commits the humidity setpoint on Return. Other keys leave the text untouched.
		/// </summary>
		private void Tb_Humidity_SetRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// This passes when -0.01 < x <= 100. A value such as -0.005 is therefore
					// accepted.
					if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
					{
						System.Threading.Monitor.Enter( this);
						// Humidity is also sent in hundredths, so 45.5 % becomes 4550 and 100
						// becomes 10000.
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
						// Sent under setrh. Worked example: 0 stays 0, and -0.005 * 100 = -0.5
						// rounds to the even 0.
						this.SetValue(VALUE, setrh);
						lastvalue = Tb_Humidity_SetRH.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						// Reached for values such as 100.5 or -1, which fall outside -0.01 < x <=
						// 100.
						string messageBoxText = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Humidity_SetRH.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				// Empty or non-numeric text, such as "50%", lands here through a FormatException.
				string messageBoxText = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Humidity_SetRH.Text = lastvalue;
			}

		}

		/// <summary>
		/// The Leave path commits the humidity setpoint just as Return does.
		/// </summary>
		private void Tb_Humidity_SetRH_Leave(object sender, System.EventArgs e)
		{
			// Leave path for the humidity setpoint, with the same window and scaling.
			try
			{
				if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
				{
					System.Threading.Monitor.Enter( this);
					Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
					// Return followed by leaving the box sends setrh twice with the same value.
					this.SetValue(VALUE, setrh);
					lastvalue = Tb_Humidity_SetRH.Text;
					System.Threading.Monitor.Exit( this);
				}
				else
				{
					string messageBoxText = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Humidity_SetRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Humidity_SetRH.Text = lastvalue;
			}

		}

		/// <summary>
		/// The minimum humidity box saves its text for revert like the others. Only a Return
		/// handler is shown for it, so leaving the box does not write anything.
		/// </summary>
		private void Tb_Humidity_MinRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MinRH.Text;
		}

		/// <summary>
		/// Commits the minimum humidity on Return.
		/// </summary>
		private void Tb_Humidity_MinRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Because only Return commits here, tabbing away leaves typed text in the box
				// unsent. The next Enter on this box then saves that unsent text as lastvalue.
				if (e.KeyCode == Keys.Return)
				{
					// This uses the same -0.01 < x <= 100 window as the setpoint. No check is made
					// that the minimum stays at or below the setpoint.
					if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
					{
						System.Threading.Monitor.Enter( this);
						// The ×100 scaling here matches the setpoint, so 30 becomes 3000.
						Int64 VALUE = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
						// Sent under minrh. Worked example: 30 becomes 3000.
						this.SetValue(VALUE, minrh);
						lastvalue = Tb_Humidity_MinRH.Text;
						System.Threading.Monitor.Exit( this);
					}
					else
					{
						string messageBoxText = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						// The rejected text is dropped and the text saved at Enter, or by a later
						// write, is put back.
						Tb_Humidity_MinRH.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				// The catch path restores the same saved text as the range-rejection branch.
				Tb_Humidity_MinRH.Text = lastvalue;
			}

		}
	}
}
