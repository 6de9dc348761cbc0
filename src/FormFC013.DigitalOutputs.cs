/*
 * Event handlers on a Windows Forms form turn manual-output checkboxes and numeric text fields
 * into SetMaskValue calls, each taking a mask, a value and a third argument of 9, 29 or 39. The
 * checkbox handlers set or clear one bit under mask 1, 8 or 16 with third argument 9. When a box
 * is checked, its handler also forces the paired field to "100" and sends that value. The text
 * fields send when Return is pressed or when focus leaves them, and their Enter handlers save the
 * current text into the shared lastvalue field, which rejected input is restored from. Each send
 * runs between Monitor.Enter(this) and Monitor.Exit(this), so it is serialized with any other code
 * that locks the same form instance.
 */
using System;
using System.Windows.Forms;
using System.Threading;


namespace Caldelio
{
	public partial class FormFC013 : System.Windows.Forms.Form
	{
		#region Events

		// Odeslani hodnoty pri potvrzeni checkboxu [fan speed control specification]
		private void Chb_Outputs_ManualFan_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the checkbox handlers test allowwrite. When it is false, a checkbox change
			// sends nothing and leaves the paired field's text as it was.
			if (allowwrite)
			{
				if (Chb_Outputs_ManualFan.Checked==true)
				{
					// Sets bit 0 (mask 1, value 1) under third argument 9. Unchecking clears the
					// same bit with value 0.
					SetMaskValue(1,1,9);
					Cb_Outputs_ManualOverFan_Value.Text="100";

					Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
					ushort value;
					// "100" parses to 100, and shifting it left by 8 gives 25600 (0x6400), so the
					// percentage sits in the upper byte to match the 0xFF00 mask on the next call.
					value = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))<<8);
					SetMaskValue(0xFF00,value,9);
					// Records the forced text so that a later rejected entry in this field reverts
					// to "100".
					lastvalue=Cb_Outputs_ManualOverFan_Value.Text;
					Monitor.Exit(this);	// POVOLENI PRISTUPU K ZAPISU

				} else SetMaskValue(1,0,9);
			}
		}

		// Odeslani hodnoty pri potvrzeni checkboxu [DI2 Manual operation on/off]
		private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualHeatDigitalOutput.Checked==true)
				{
					// Bit 3 (mask 8) under third argument 9, after which the heating percentage
					// goes into the low byte of target 29.
					SetMaskValue(8,8,9);
					Cb_Outputs_ManualDigitalHeat_Value.Text="100";

					Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
					ushort value;
					value = Convert.ToUInt16(Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text));
					SetMaskValue(0xFF,value,29);
					lastvalue=Cb_Outputs_ManualDigitalHeat_Value.Text;
					Monitor.Exit(this);

				} else SetMaskValue(8,0,9);
			}
		}

		// Odeslani hodnoty pri potvrzeni checkboxu [DI3 Manual operation on/off]
		private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualCoolDigitalOutput.Checked==true)
				{
					// Bit 4 (mask 16). Cooling shares target 29 with heating but uses the upper
					// byte, so the two percentages sit side by side under masks 0xFF and 0xFF00.
					SetMaskValue(16,16,9);
					Cb_Outputs_ManualDigitalCool_Value.Text="100";
					
					Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
					ushort value;
					value = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))<<8);
					SetMaskValue(0xFF00,value,29);
					lastvalue=Cb_Outputs_ManualDigitalCool_Value.Text;
					Monitor.Exit(this);

				} else SetMaskValue(16,0,9);
			}
		}

		// Odesle hodnotu po stisknuti klavesy [manual control heating] (ENTER)
		private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only Return triggers a send, and other keys do nothing. The XOR range check
				// passes when exactly one of x<=100 and x<=-0.1 holds, which means -0.1 < x <=
				// 100. For example, 50 passes, 150 fails both tests, and -1 satisfies both so the
				// XOR is false.
				if(e.KeyCode == Keys.Return)
				{
					// valid interval: <-0,1;100>
					if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)<=100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)<=-0.1)
					{
						Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
						ushort value;
						// Convert.ToInt64 rounds to the nearest integer with ties to even: 42.5
						// gives 42, 42.6 gives 43 and -0.05 gives 0. The value sent therefore lies
						// in 0..100.
						value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
						SetMaskValue(0xFF,value,29);
						lastvalue=Cb_Outputs_ManualDigitalHeat_Value.Text;
						Monitor.Exit(this);
					}
					else	// Neplatna hodnota
					{
						string message = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons );

						// Puts back the text the field held on entry or after its last accepted
						// send.
						Cb_Outputs_ManualDigitalHeat_Value.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				// Reached when the text does not parse as a number in the current culture, for
				// example when it is empty or contains letters. It shows the same message and
				// restores the same text as the out-of-range branch.
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons );

				Cb_Outputs_ManualDigitalHeat_Value.Text=lastvalue;
			}
		}

		// Odesle hodnotu po opusteni policka [manual control heating]
		private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, System.EventArgs e)
		{
			// Uses the same range check and low-byte send as the Return handler but runs on any
			// focus loss, so pressing Return and then leaving the field sends the value twice.
			try
			{
				// valid interval: <-0,1;100>
				if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)<=100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)<=-0.1)
				{
					Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
					ushort value;
					value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
					SetMaskValue(0xFF,value,29);
					lastvalue=Cb_Outputs_ManualDigitalHeat_Value.Text;
					Monitor.Exit(this);
				}
				else	// Neplatna hodnota
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons );

					Cb_Outputs_ManualDigitalHeat_Value.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons );

				Cb_Outputs_ManualDigitalHeat_Value.Text=lastvalue;
			}
		}

		// Uloz puvodni hodnotu v policku [manual control heating] pri vstupu
		private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, System.EventArgs e)
		{
			// lastvalue is a single field shared by all three text fields. Saving it on entry
			// makes it hold this field's own text before any Leave or Return handler restores from
			// it.
			lastvalue=Cb_Outputs_ManualDigitalHeat_Value.Text;
		}

		// Uloz puvodni hodnotu v policku [manual control cooling] pri vstupu
		private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Cb_Outputs_ManualDigitalCool_Value.Text;
		}

		// Odesle hodnotu po stisknuti klavesy [manual control cooling] (ENTER)
		private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// The range check and rounding match the heating field, and only the packing into
				// target 29 differs.
				if(e.KeyCode == Keys.Return)
				{
					// valid interval: <-0,1;100>
					if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)<=100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)<=-0.1)
					{
						Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
						ushort value;
						// The accepted value is shifted into the upper byte, so 50 becomes 12800
						// (0x3200), while the 0xFF00 mask keeps the heating low byte untouched.
						value = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))<<8);
						SetMaskValue(0xFF00,value,29);
						lastvalue=Cb_Outputs_ManualDigitalCool_Value.Text;
						Monitor.Exit(this);
					}
					else	// Neplatna hodnota
					{
						string message = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons );

						Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons );

				Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
			}		
		}

		// Odesle hodnotu po opusteni policka [manual control cooling]
		private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// valid interval: <-0,1;100>
				if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)<=100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)<=-0.1)
				{
					// This is the focus-loss twin of the Return path above and packs the cooling
					// value into the upper byte in the same way.
					Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
					ushort value;
					value = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))<<8);
					SetMaskValue(0xFF00,value,29);
					lastvalue=Cb_Outputs_ManualDigitalCool_Value.Text;
					Monitor.Exit(this);
				}
				else	// Neplatna hodnota
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons );

					Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons );

				Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
			}
		}

		// Odesle hodnotu po stisknuti klavesy [fan minimum] (ENTER)
		private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// On Return the field is checked for 0 <= x <= 10 inclusive. The check uses the
				// non-short-circuit &, so both comparisons are always evaluated.
				if(e.KeyCode == Keys.Return)
				{
					// valid interval: <0;10,00>
					if (Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)<=10 & Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)>=0)
					{
						Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
						ushort value;
						// The value is scaled by 100 and sent in hundredths: 2.5 gives 250, 10
						// gives 1000 and 0.125 gives 12 after ties-to-even rounding. The full
						// 0xFFFF mask covers the whole 16-bit value under third argument 39.
						value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)*100));
						SetMaskValue(0xFFFF,value,39);
						lastvalue=Tb_ControllerSettings_FanMinimum.Text;
						Monitor.Exit(this);
					}
					else	// Neplatna hodnota
					{
						string message = "Only number (0 -> 10,00)";
						string caption = "Only number (0 -> 10,00)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons );

						Tb_ControllerSettings_FanMinimum.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (0 -> 10,00)";
				string caption = "Only number (0 -> 10,00)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons );

				Tb_ControllerSettings_FanMinimum.Text=lastvalue;
			}
		}

		// Odesle hodnotu po opusteni policka [fan minimum]
		private void Tb_ControllerSettings_FanMinimum_Leave(object sender, System.EventArgs e)
		{
			// Uses the same range check and scaling as the Return path but runs whenever focus
			// leaves the field.
			try
			{
				// valid interval: <0;10,00>
				if (Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)<=10 & Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)>=0)
				{
					Monitor.Enter(this);	// ZNEPRISTUPNENI K ZAPISU
					ushort value;
					value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanMinimum.Text)*100));
					SetMaskValue(0xFFFF,value,39);
					lastvalue=Tb_ControllerSettings_FanMinimum.Text;
					Monitor.Exit(this);
				}
				else	// Neplatna hodnota
				{
					string message = "Only number (0 -> 10,00)";
					string caption = "Only number (0 -> 10,00)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons );

					Tb_ControllerSettings_FanMinimum.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0 -> 10,00)";
				string caption = "Only number (0 -> 10,00)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons );

				Tb_ControllerSettings_FanMinimum.Text=lastvalue;
			}
		}

		// Uloz puvodni hodnotu v policku [fan minimum] pri vstupu	
		private void Tb_ControllerSettings_FanMinimum_Enter(object sender, System.EventArgs e)
		{
			// Saves the fan-minimum text so that a rejected entry can be reverted to it.
			lastvalue=Tb_ControllerSettings_FanMinimum.Text;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, while base.Dispose runs
			// in either case.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
