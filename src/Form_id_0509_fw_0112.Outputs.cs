/*
 * Turns operator input on the output and controller-settings controls into masked writes through
 * SetMaskValue, and provides SetValue for writing a whole value through the driver. Enter handlers
 * copy a control's text into the shared lastvalue field. Return (KeyDown) or loss of focus (Leave)
 * then parses the text as a double, range-checks it, scales or shifts it into position for its
 * mask, and calls SetMaskValue while holding a monitor on the form. On a rejected value or any
 * exception, the text reverts to lastvalue. The non-empty checkbox and radio handlers act only
 * while allowwrite is true; they set or clear single bits with third argument 9 or 28, and
 * switching a manual output on also forces its level to 100 and writes it.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
namespace Caldelio
{
	public partial class Form_id_0509_fw_0112 : Form
	{
		/// <summary>
		/// Commits the manual over-heat level only when Return is pressed; other keys leave the
		/// text alone. The level goes into the low byte (mask 255) under third argument 10, and the
		/// over-cool level shares that word in the high byte.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if (((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) 
								^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)))
					{
						// Takes the same monitor on the form as the other level commits here, so
						// the write and the lastvalue update happen together.
						System.Threading.Monitor.Enter(this);
						// Convert.ToInt64 rounds to nearest with halves to even, so 42.5 becomes
						// 42 and -0.05 becomes 0; the result is at most 100, so the ushort cast
						// loses nothing.
						ushort value = ((ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text))));
						SetMaskValue(255, value, 10);
						// Records the accepted text so a later bad entry reverts to it rather than
						// to the value from focus entry.
						lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
						// Restores the text captured on Enter or by the last successful commit.
						Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// Parse failures end up here and revert exactly like an out-of-range value.
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Runs the same check and write as the KeyDown handler when focus leaves, so a value
		/// already committed with Return is sent a second time.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) 
							^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = ((ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text))));
					SetMaskValue(255, value, 10);
					lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
					Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Captures the text before editing so invalid input can be rolled back.
		/// </summary>
		private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
		}
		
		/// <summary>
		/// The over-cool level goes into the high byte (mask 65280) of the same word under 10 that
		/// holds the over-heat level in its low byte.
		/// </summary>
		private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if (((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) 
								^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)))
					{
						System.Threading.Monitor.Enter(this);
						// Shifting by 8 lines the value up with mask 65280: 100 becomes 25600, and
						// 100 is the largest accepted value, so the ushort cast never truncates.
						ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) 
										<< 8)));
						SetMaskValue(65280, value, 10);
						lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
						Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Focus-loss counterpart of the over-cool KeyDown handler, with the same range, shift and
		/// mask.
		/// </summary>
		private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) 
							^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) 
									<< 8)));
					SetMaskValue(65280, value, 10);
					lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
					Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
			
		}
		
		private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
		{
			
		}
		
		private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Acts only while allowwrite is true, so check changes made while it is false write
		/// nothing.
		/// </summary>
		private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
		{
			if ((allowwrite == true))
			{
				if ((Chb_Outputs_Manual_DO1.Checked == true))
				{
					// Sets bit value 2 under third argument 9; the second argument equals the mask
					// when switching on and is 0 when switching off.
					SetMaskValue(2, 2, 9);
                    // Switching on also forces full level: the text becomes 100 and is written
                    // into the low byte under 10. lastvalue follows, so a later bad entry reverts
                    // to 100.
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    ushort value = ((ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text))));
                    SetMaskValue(255, value, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
				}
				else
				{
					// Switching off clears only the flag bit; the level byte under 10 keeps its
					// last value.
					SetMaskValue(2, 0, 9);
				}
			}
		}
		
		/// <summary>
		/// Same pattern as DO1, but with bit value 4 and the over-cool level in the high byte.
		/// </summary>
		private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
		{
			if ((allowwrite == true))
			{
				if ((Chb_Outputs_Manual_DO2.Checked == true))
				{
					SetMaskValue(4, 4, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // 100 shifted by 8 gives 25600 for mask 65280.
                    ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) 
                                    << 8)));
                    SetMaskValue(65280, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(4, 0, 9);
				}
			}
		}
		
		/// <summary>
		/// Writes setvalue as a whole value, with no mask, after refreshing the item and checking
		/// its quality. The short is widened to long, so -1 stays -1.
		/// </summary>
		private void SetValue(short setvalue, int adresa)
		{
			CreateAndRegisterVariables(adresa);
			// The driver update comes before the read so the quality checked below comes from this
			// refresh.
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes mAttribute;
			long newValue = mStatus.GetInt64(ValueSelection.While, out mAttribute, ValueTransformation.Force);
			// Quality bit value 2 is treated as a transfer error: no write happens and the user
			// gets a message box instead.
			bool transferError1 = (((int) mAttribute.Quality & 2) == 2);
            if (transferError1)
			{
				System.Windows.Forms.MessageBox.Show("Set error!", "Set error!", System.Windows.Forms.MessageBoxButtons.OK);
			}
			else
			{
                // Stores the new value with the attributes just read, then sends it with
                // WriteItem.
                mStatus.SetInt64Value(ValueSelection.Expected, (long)setvalue, mAttribute, ValueTransformation.Force);
                mDriver.WriteItem(mStatusItem);
			}
		}
		
		/// <summary>
		/// Fan start delay is accepted in -0.1 &lt; x &lt;= 2550 and stored divided by 10 in the
		/// high byte (mask 65280) under third argument 40.
		/// </summary>
		private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if (((System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550) 
								^ (System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1)))
					{
						System.Threading.Monitor.Enter(this);
						// Worked example: 1234 / 10 = 123.4, rounded to 123, shifted gives 31488.
						// 25 gives 2.5, which rounds half to even to 2. 2550 gives 255 << 8 =
						// 65280, the top of the byte.
						ushort value = ((ushort)((System.Convert.ToInt64((System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) 
										/ 10)) 
										<< 8)));
						SetMaskValue(65280, value, 40);
						lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 2550)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
						Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", System.Windows.Forms.MessageBoxButtons.OK);
				Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Captures the delay text so a rejected entry can be restored.
		/// </summary>
		private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
		}
		
		/// <summary>
		/// Focus-loss counterpart of the fan start delay KeyDown handler, with the same scaling and
		/// target.
		/// </summary>
		private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550) 
							^ (System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1)))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = ((ushort)((System.Convert.ToInt64((System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) 
									/ 10)) 
									<< 8)));
					SetMaskValue(65280, value, 40);
					lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 2550)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
					Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", System.Windows.Forms.MessageBoxButtons.OK);
				Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Presence off delay is stored unscaled in the high byte (mask 65280) under third argument
		/// 37.
		/// </summary>
		private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					// The range here is an inclusive 0..255 built with the non-short-circuit &, so
					// both parses run. Unlike the XOR checks, 0 is accepted and -0.05 is rejected.
					if (((System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) 
								& (System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)))
					{
						System.Threading.Monitor.Enter(this);
						// 255 is the largest accepted value and gives 65280, so the shifted value
						// stays inside the mask.
						ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) 
										<< 8)));
						SetMaskValue(65280, value, 37);
						lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
						Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
				Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Focus-loss counterpart of the presence off delay KeyDown handler.
		/// </summary>
		private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) 
							& (System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) 
									<< 8)));
					SetMaskValue(65280, value, 37);
					lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
					Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
				Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Captures the presence off delay text before editing.
		/// </summary>
		private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
		}
		
		/// <summary>
		/// Bit value 64 under third argument 28 is cleared when the Logical option is selected and
		/// set when it is not. CheckedChanged also fires when this option loses its check, and that
		/// is the case that sets the bit.
		/// </summary>
		private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
		{
			if ((allowwrite == true))
			{
				if ((Rb_SettingsStates_InputLevel_Logical.Checked == true))
				{
					SetMaskValue(64, 0, 28);
				}
				else
				{
					SetMaskValue(64, 64, 28);
				}
			}
		}
		
		/// <summary>
		/// Captures the over-heat level text; these DO1 value handlers all read and write
		/// Cb_Outputs_ManualOverHeat_Value.
		/// </summary>
		private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
		}
		
		/// <summary>
		/// Same commit as Cb_Outputs_ManualOverHeat_Value_KeyDown: low byte, mask 255, third
		/// argument 10, range -0.1 &lt; x &lt;= 100.
		/// </summary>
		private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if (((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) 
								^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)))
					{
						System.Threading.Monitor.Enter(this);
						ushort value = ((ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text))));
						SetMaskValue(255, value, 10);
						lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
						Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Same commit as Cb_Outputs_ManualOverHeat_Value_Leave, run on focus loss.
		/// </summary>
		private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) 
							^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = ((ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text))));
					SetMaskValue(255, value, 10);
					lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
					Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Captures the over-cool level text; these DO2 value handlers all work on
		/// Cb_Outputs_ManualOverCool_Value.
		/// </summary>
		private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
		}
		
		/// <summary>
		/// Same commit as the over-cool KeyDown handler: high byte, mask 65280, third argument 10.
		/// </summary>
		private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if (((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) 
								^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)))
					{
						System.Threading.Monitor.Enter(this);
						ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) 
										<< 8)));
						SetMaskValue(65280, value, 10);
						lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
						Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Focus-loss counterpart of the DO2 value KeyDown handler.
		/// </summary>
		private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) 
							^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) 
									<< 8)));
					SetMaskValue(65280, value, 10);
					lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
					Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Captures TbFanMinimum text, the control these fan minimum handlers read and restore.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
		{
			lastvalue = TbFanMinimum.Text;
		}
		
		/// <summary>
		/// Fan minimum is stored multiplied by 100 as a full 16-bit word (mask 65535) under third
		/// argument 39.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					// This XOR accepts only 0 < x <= 10, so 0 itself is rejected, unlike the level
					// fields that accept 0.
					if (((System.Convert.ToDouble(TbFanMinimum.Text) <= 10) 
								^ (System.Convert.ToDouble(TbFanMinimum.Text) <= 0)))
					{
						System.Threading.Monitor.Enter(this);
						// Worked example: 2.5 becomes 250 and 10 becomes 1000. The decimal
						// separator follows the current culture, and the result is passed on as a
						// long.
						long value = System.Convert.ToInt64((System.Convert.ToDouble(TbFanMinimum.Text) 
										* 100));
						SetMaskValue(65535, value, 39);
						lastvalue = TbFanMinimum.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", System.Windows.Forms.MessageBoxButtons.OK);
						TbFanMinimum.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", System.Windows.Forms.MessageBoxButtons.OK);
				TbFanMinimum.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Focus-loss counterpart of the fan minimum KeyDown handler, with the same scaling and
		/// range.
		/// </summary>
		private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(TbFanMinimum.Text) <= 10) 
							^ (System.Convert.ToDouble(TbFanMinimum.Text) <= 0)))
				{
					System.Threading.Monitor.Enter(this);
					long value = System.Convert.ToInt64((System.Convert.ToDouble(TbFanMinimum.Text) 
									* 100));
					SetMaskValue(65535, value, 39);
					lastvalue = TbFanMinimum.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", System.Windows.Forms.MessageBoxButtons.OK);
					TbFanMinimum.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", System.Windows.Forms.MessageBoxButtons.OK);
				TbFanMinimum.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// The digital heat level goes into the low byte (mask 255) under third argument 29;
		/// digital cool uses the high byte of the same word.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100) 
							^ (System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = ((ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text))));
					SetMaskValue(255, value, 29);
					lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
					Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
			}
			
		}
		
		/// <summary>
		/// Captures the digital heat level text before editing.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
		}
		
		/// <summary>
		/// Sets bit value 8 under 9, then forces the digital heat level to 100 in the low byte
		/// under 29.
		/// </summary>
		private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			if ((allowwrite == true))
			{
				if ((Chb_Outputs_ManualHeatDigitalOutput.Checked == true))
				{
					SetMaskValue(8, 8, 9);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // Parses the text directly with Convert.ToInt64 rather than through a double;
                    // the text was just set to the integer 100.
                    ushort value = ((ushort)(System.Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                    SetMaskValue(255, value, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
				}
				else
				{
					// Clears only the flag bit; the level byte under 29 is left unchanged.
					SetMaskValue(8, 0, 9);
				}
			}
		}
		
		/// <summary>
		/// Sets bit value 16 under 9 and forces the digital cool level to 100 in the high byte
		/// under 29, which is 25600 after the shift.
		/// </summary>
		private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
		{
			if ((allowwrite == true))
			{
				if ((Chb_Outputs_ManualCoolDigitalOutput.Checked == true))
				{
					SetMaskValue(16, 16, 9);
                    Cb_Outputs_ManualDigitalCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    ushort value = ((ushort)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) 
                                    << 8)));
                    SetMaskValue(65280, value, 29);
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(16, 0, 9);
				}
			}
		}
		
		/// <summary>
		/// Return-key counterpart of Cb_Outputs_ManualDigitalHeat_Value_Leave: low byte, mask 255,
		/// third argument 29.
		/// </summary>
		private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return))
				{
					if (((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100) 
								^ (System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)))
					{
						System.Threading.Monitor.Enter(this);
						ushort value = ((ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text))));
						SetMaskValue(255, value, 29);
						lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
						Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
				Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
			}
			
		}
	}
}
