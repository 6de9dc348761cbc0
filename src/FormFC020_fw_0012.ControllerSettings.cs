/*
 * Handles the controller-settings inputs on this form. Each text box copies its text into the
 * shared lastvalue field when entered. On Return (KeyDown) or on losing focus (Leave), it parses
 * the text, checks a range, scales the number to an integer and passes it to SetMaskValue with a
 * bit mask and a numeric index. Rejected or unparsable input shows a message box and puts
 * lastvalue back in the box. Check boxes and the fancoil radio button set or clear one bit through
 * the same call, but only while allowwrite is true. Because KeyDown and Leave repeat the same
 * logic, pressing Return and then tabbing away writes the same value twice.
 */
#pragma warning disable 1591
namespace Caldelio
{
	using System;
	using System.Windows.Forms;
	using System.Threading;

	public partial class FormFC020_fw_0012 : Form
	{
		private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				// The XOR is true only when the two comparisons differ, so it accepts -200 < x <=
				// 199.99. For example, x = -250 makes both sides true and is rejected, while x =
				// 250 makes both false and is rejected too.
				if ((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= - 200))
					{
						// value and lastvalue are fields shared by every handler here, and the
						// accepted-input path updates them between Monitor.Enter and Monitor.Exit
						// on the form instance.
						Monitor.Enter(this);
						// Scales by 100 and rounds to the nearest whole number, so 12.34 becomes
						// 1234 and -5.5 becomes -550. The result is then passed with the full
						// 16-bit mask 65535 and index 37.
						value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100));
                        SetMaskValue(65535, value, 37);
						// The accepted text becomes the restore point for the next rejected entry.
						lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
						Monitor.Exit(this);
						}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Out temp sensor corr";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						// lastvalue holds whatever the most recent Enter handler or accepted write
						// of any field in this form stored, and that text is what reappears here.
						Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
						
					};
			}
			catch (Exception)
			{
				// A FormatException or OverflowException from the Convert calls, or any other
				// exception raised in the try block, ends here with the same message and restore
				// as an out-of-range number.
				string text = "Only number (-199,99 -> +199,99)";
						string caption = "Out temp sensor corr";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Copies the current text on entry so that a rejected edit can be rolled back to it.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
		}

		/// <summary>
		/// Only the Return key triggers validation; any other key leaves the text and the stored
		/// settings untouched.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
					{
						// Both bounds are inclusive and are checked before any rounding, so 0.6 is
						// rejected while 1.4 passes and is later rounded to 1.
						if (((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)))
							{
								Monitor.Enter(this);
                                // The number is rounded to a whole number and shifted left 8 bits
                                // to line up with mask 0xFF00 (65280). For example, 10 becomes
                                // 2560 (0x0A00), and the maximum 255 gives 65280, which still fits
                                // Convert.ToUInt16. The write goes to index 42.
                                SetMaskValue(65280, Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8), 42);
								lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
								Monitor.Exit(this);
								}
							else
							{
								string text = "Only number (1 -> 255)";
								string caption = "Change over period";
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result = MessageBox.Show(text, caption, buttons);
								Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
								
							};
					}

			}
			catch (Exception)
			{
				string text = "Only number (1 -> 255)";
						string caption = "Change over period";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same range check and write as the Return path above, run on focus loss instead of a key
		/// press.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)))
							{
								Monitor.Enter(this);
								// Same rounding and 8-bit shift as the KeyDown handler, for
								// example 255 becomes 0xFF00.
								SetMaskValue(65280, Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text))<<8), 42);
								lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
								Monitor.Exit(this);
								}
							else
							{
								string text = "Only number (1 -> 255)";
								string caption = "Change over period";
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result = MessageBox.Show(text, caption, buttons);
								// Restores the text from before the edit.
								Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
								
							};
			}
			catch (Exception)
			{
				string text = "Only number (1 -> 255)";
						string caption = "Change over period";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}

		/// <summary>
		/// Stores the text on entry as the rollback value for the pot correction box.
		/// </summary>
		private void TbPotCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PotCorrrection.Text;
		}

		/// <summary>
		/// Validates and writes the pot correction when focus leaves the box; the KeyDown handler
		/// below repeats this logic for the Return key.
		/// </summary>
		private void TbPotCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				 // Both '.' and ',' are replaced by the separator held in sign before parsing, so
				 // either decimal mark is read the same way.
				 double check = (Convert.ToDouble(Tb_ControllerSettings_PotCorrrection.Text.Replace(".", sign).Replace(",", sign)));
				// Accepts 0 to 655.35 inclusive, including 0. Multiplied by 100 this spans 0 to
				// 65535, exactly the range of mask 65535.
				if ((check <= 655.35 & check >= 0))
				{
					Monitor.Enter(this);
					// For example, 12.5 becomes 1250 and 655.35 becomes 65535. It is written to
					// index 31.
					value = Convert.ToInt64(check * 100);
					SetMaskValue(65535, value, 31);
					lastvalue = Tb_ControllerSettings_PotCorrrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (1 -> 655.35)";
					string caption = "Pot. correction";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_PotCorrrection.Text = lastvalue;
					
				};
			}
			catch (Exception)
			{
				string text = "Only number (1 -> 655.35)";
						string caption = "Pot. correction";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_PotCorrrection.Text = lastvalue;
			}
		}
		private void TbPotCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
					{
						 // Applies the same separator swap as the Leave handler before parsing.
						 double check = (Convert.ToDouble(Tb_ControllerSettings_PotCorrrection.Text.Replace(".", sign).Replace(",", sign)));
				if ((check <= 655.35 & check >= 0))
							{
								Monitor.Enter(this);
								// Same scaling by 100 as the Leave path, written with mask 65535
								// to index 31.
								value = (Convert.ToInt64(check * 100));
								SetMaskValue(65535, value, 31);
								lastvalue = Tb_ControllerSettings_PotCorrrection.Text;
								Monitor.Exit(this);
								}
							else
							{
								string text = "Only number (1 -> 655.35)";
								string caption = "Pot. correction";
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result = MessageBox.Show(text, caption, buttons);
								Tb_ControllerSettings_PotCorrrection.Text = lastvalue;
								
							};
					}

			}
			catch (Exception)
			{
				string text = "Only number (1 -> 655.35)";
						string caption = "Pot. correction";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_PotCorrrection.Text = lastvalue;
			}
		}
		/// <summary>
		/// Stores the text on entry so a rejected minimum can be restored.
		/// </summary>
		private void TbMinPotCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_MinPotCorr.Text;
		}
		/// <summary>
		/// Validates and writes the pot minimum on Return; other keys do nothing.
		/// </summary>
		private void TbMinPotCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try {
			if (e.KeyCode == Keys.Return)
			{
						 double check = (Convert.ToDouble(Tb_ControllerSettings_MinPotCorr.Text.Replace(".", sign).Replace(",", sign)));
				// The XOR of the two comparisons accepts 0 < check <= 6553, so 0 itself and any
				// negative number are rejected.
				if ((check <= 6553 ^ check <= 0))
				{
					Monitor.Enter(this);
					// Scales by 10 with round-half-to-even. For example, 0.25 gives 2.5, which
					// rounds to 2; 12.3 gives 123; and 6553 gives 65530, which stays inside mask
					// 65535.
					value = (Convert.ToInt64(check * 10));
                    SetMaskValue(65535, value, 37);
					lastvalue = Tb_ControllerSettings_MinPotCorr.Text;
					Monitor.Exit(this);
					}
				else
				{
					string text = "Only number (0.0 -> 6553.0)";
					string caption = "Pot. min";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
					
				};
			}
			} catch (Exception)
			{
				string text = "Only number (0.0 -> 6553.0)";
						string caption = "Pot. min";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
			}
			}
		/// <summary>
		/// Same parse, range and write as the Return path, run on focus loss.
		/// </summary>
		private void TbMinPotCorr_Leave(object sender, EventArgs e)
		{
			try
			{
						 double check = (Convert.ToDouble(Tb_ControllerSettings_MinPotCorr.Text.Replace(".", sign).Replace(",", sign)));
				if ((check <= 6553 ^ check <= 0))
				{
					Monitor.Enter(this);
					// Scaled by 10 and written with mask 65535 to index 37.
					value = (Convert.ToInt64(check * 10));
                    SetMaskValue(65535, value, 37);
					lastvalue = Tb_ControllerSettings_MinPotCorr.Text;
					Monitor.Exit(this);
					}
				else
				{
					string text = "Only number (0.0 -> 6553.0)";
					string caption = "Pot. min";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
					
				};
			}
			catch (Exception)
			{
				string text = "Only number (0.0 -> 6553.0)";
						string caption = "Pot. min";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Validates and writes the pot maximum on Return, using the same range and scaling as the
		/// minimum but writing to index 39.
		/// </summary>
		private void TbMaxPotCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try {
			if (e.KeyCode == Keys.Return)
							{
						 double check = (Convert.ToDouble(Tb_ControllerSettings_MaxPotCorr.Text.Replace(".", sign).Replace(",", sign)));
				// Accepts 0 < check <= 6553, as for the minimum.
				if ((check <= 6553 ^ check <= 0))
								{
									Monitor.Enter(this);
									// Scales by 10 and rounds; for example, 100.5 becomes 1005.
									value = (Convert.ToInt64(check * 10));
                                    SetMaskValue(65535, value, 39);
									lastvalue = Tb_ControllerSettings_MaxPotCorr.Text;
									Monitor.Exit(this);
									}
								else
								{
									string text = "Only number (0.0 -> 6553.0)";
									string caption = "Pot. max";
									MessageBoxButtons buttons = MessageBoxButtons.OK;
									DialogResult result = MessageBox.Show(text, caption, buttons);
									Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
									
								};
							}
			} catch (Exception)
			{
				string text = "Only number (0.0 -> 6553.0)";
						string caption = "Pot. max";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
			}
			}
		/// <summary>
		/// Focus-loss twin of the maximum's KeyDown handler, with the same range, scale and index
		/// 39.
		/// </summary>
		private void TbMaxPotCorr_Leave(object sender, EventArgs e)
		{
			try {
						 double check = (Convert.ToDouble(Tb_ControllerSettings_MaxPotCorr.Text.Replace(".", sign).Replace(",", sign)));
				if ((check <= 6553 ^ check <= 0))
					{
									Monitor.Enter(this);
									value = (Convert.ToInt64(check * 10));
                                    SetMaskValue(65535, value, 39);
									lastvalue = Tb_ControllerSettings_MaxPotCorr.Text;
									Monitor.Exit(this);
									}
								else
								{
									string text = "Only number (0.0 -> 6553.0)";
									string caption = "Pot. max";
									MessageBoxButtons buttons = MessageBoxButtons.OK;
									DialogResult result = MessageBox.Show(text, caption, buttons);
									Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
									
								};
			}
			catch (Exception)
			{
				string text = "Only number (0.0 -> 6553.0)";
						string caption = "Pot. max";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
			}
			}
		/// <summary>
		/// Stores the text on entry so a rejected maximum can be restored.
		/// </summary>
		private void TbMaxPotCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_MaxPotCorr.Text;
        }

		
		/// <summary>
		/// Stores the text on entry so a rejected step can be restored.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}

		/// <summary>
		/// Validates and writes the temperature step on Return.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
					{
						 double check = (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(".", sign).Replace(",", sign)));
				// Accepts 0 to 2.55 inclusive, which after scaling by 100 fills one byte, 0 to
				// 255.
				if ((check <= 2.55 & check >= 0))
						{
								Monitor.Enter(this);
								// 2.55 * 100 evaluates to slightly under 255 in floating point and
								// rounds back to 255; 0.5 becomes 50.
								value = (Convert.ToInt64(check * 100));
                            // Mask 255 covers the low byte of index 38. The time schedule step
                            // writes the high byte of the same index, and the two masks do not
                            // overlap.
                            SetMaskValue(255, value, 38);
							lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
							Monitor.Exit(this);
						}
							else
							{
								string text = "Only number (0.0 -> 2.55)";
								string caption = "Temperature step";
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result = MessageBox.Show(text, caption, buttons);
								Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
								
							};
					}

			}
			catch (Exception)
			{
				string text = "Only number (0.0 -> 2.55)";
						string caption = "Temperature step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of the step's KeyDown handler, with the same range, scaling and low-byte
		/// mask at index 38.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				 double check = (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(".", sign).Replace(",", sign)));
				if ((check <= 2.55 & check >= 0))
				{
					Monitor.Enter(this);
					// Scaled by 100, for example 1.2 becomes 120.
					value = (Convert.ToInt64(check * 100));
                    SetMaskValue(255, value, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0.0 -> 2.55)";
					string caption = "Temperature step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					
				};
			}
			catch (Exception)
			{
				string text = "Only number (0.0 -> 2.55)";
						string caption = "Temperature step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Stores the text on entry so a rejected schedule step can be restored.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		/// <summary>
		/// Validates and writes the time schedule step on Return.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
					{
						// Convert.ToInt64 on the raw string requires whole-number text, so "2.5"
						// throws a FormatException and reaches the catch path instead of being
						// rounded.
						if ((Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
								{
									Monitor.Enter(this);
									value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)));
                                    // Shifting left 8 bits places the value under mask 0xFF00 at
                                    // index 38. For example, 3 becomes 768 (0x0300), leaving the
                                    // low byte to the temperature step.
                                    SetMaskValue(65280, value << 8, 38);
									lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
									Monitor.Exit(this);
									}
								else
								{
									string text = "Only number (0 -> 255)";
									string caption = "Time schedule step";
									MessageBoxButtons buttons = MessageBoxButtons.OK;
									DialogResult result = MessageBox.Show(text, caption, buttons);
									Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
									
								};
					}

			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
						string caption = "Time schedule step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of the schedule step's KeyDown handler, with the same integer-only parse
		/// and high-byte write.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
						if ((Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
				{
					Monitor.Enter(this);
					value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)));
                    // Same high-byte placement as the Return path; 255 becomes 0xFF00.
                    SetMaskValue(65280, value << 8, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
					}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Time schedule step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					
				};
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
						string caption = "Time schedule step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Each show-mode check box owns one bit at index 40: 0x1 here, 0x2 and 0x4 below. While
		/// allowwrite is false, a change of the check state is not written at all.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Temp.Checked)
				{
					// The mask and value both name bit 0x1, so checking sets it and unchecking
					// passes 0 under the same mask.
					SetMaskValue(0x1, 0x1, 40);
				}
				else
				{
					SetMaskValue(0x1, 0x0, 40);
				};
			};
		}

		/// <summary>
		/// Same pattern as the temperature box, using bit 0x2 at index 40.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
				{
					SetMaskValue(0x2, 0x2, 40);
				}
				else
				{
					SetMaskValue(0x2, 0x0, 40);
				};
			};
		}

		/// <summary>
		/// Same pattern, using bit 0x4 at index 40.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Time.Checked)
				{
					SetMaskValue(0x4, 0x4, 40);
				}
				else
				{
					SetMaskValue(0x4, 0x0, 40);
				};
			};
		}

		/// <summary>
		/// The bit is inverted relative to the radio button: 2-pipe checked clears 0x80 at index
		/// 28, and unchecked sets it.
		/// </summary>
		private void RbFancoilType2pipe_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerType_FancoilType_2pipe.Checked)
				{
					SetMaskValue(0x80, 0x0, 28);
				}
				else
				{
					SetMaskValue(0x80, 0x80, 28);
				};
			};
		}

		/// <summary>
		/// Stores the day heating text on entry as the rollback value.
		/// </summary>
		private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = TbSetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Validates and writes the day heating setpoint on Return, using the same range and
		/// scaling as the out temp sensor correction but writing to index 14.
		/// </summary>
		private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
						// Accepts -200 < x <= 199.99 by the same XOR as above. The text is parsed
						// without the separator swap.
						if ((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= - 200))
						{
							Monitor.Enter(this);
							// Scales by 100, so 21.5 becomes 2150.
							value = (Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100));
                            SetMaskValue(65535, value, 14);
							lastvalue = TbSetDayHeatingTemp.Text;
							Monitor.Exit(this);
							}
						else
						{
							string text = "Only number (-199,99 -> +199,99)";
							// The caption repeats the message text.
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(text, caption, buttons);
							TbSetDayHeatingTemp.Text = lastvalue;
							
						};
				}

			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				TbSetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of the day heating KeyDown handler, writing to index 14.
		/// </summary>
		private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					// Scaled by 100 and written with mask 65535.
					value = (Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100));
                    SetMaskValue(65535, value, 14);
					lastvalue = TbSetDayHeatingTemp.Text;
					Monitor.Exit(this);
					}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					TbSetDayHeatingTemp.Text = lastvalue;
					
				};
			}

			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				TbSetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Stores the night heating text on entry as the rollback value.
		/// </summary>
		private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = TbSetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Validates and writes the night heating setpoint on Return, using the same range and
		/// scaling as the day setpoint but writing to index 15.
		/// </summary>
		private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
						if ((Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= - 200))
						{
							Monitor.Enter(this);
							// Scales by 100; for example, 18 becomes 1800.
							value = (Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100));
                            SetMaskValue(65535, value, 15);
							lastvalue = TbSetNightHeatingTemp.Text;
							Monitor.Exit(this);
							}
						else
						{
							string text = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(text, caption, buttons);
							TbSetNightHeatingTemp.Text = lastvalue;
							
						};
				}

			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				TbSetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of the night heating KeyDown handler, writing to index 15.
		/// </summary>
		private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					value = (Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100));
                    SetMaskValue(65535, value, 15);
					lastvalue = TbSetNightHeatingTemp.Text;
					Monitor.Exit(this);
					}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					TbSetNightHeatingTemp.Text = lastvalue;
					
				};
			}

			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				TbSetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Stores the depression heating text on entry as the rollback value.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = TbSetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Validates and writes the depression heating setpoint on Return, using the same range and
		/// scaling as the other setpoints but writing to index 16.
		/// </summary>
		private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
						if ((Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= - 200))
						{
							Monitor.Enter(this);
							// Scales by 100; for example, -3.25 becomes -325.
							value = (Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100));
                            SetMaskValue(65535, value, 16);
							lastvalue = TbSetDepressionHeatingTemp.Text;
							Monitor.Exit(this);
							}
						else
						{
							string text = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(text, caption, buttons);
							TbSetDepressionHeatingTemp.Text = lastvalue;
							
						};
				}

			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				TbSetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of the depression KeyDown handler, writing to index 16.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= - 200))
				{
					Monitor.Enter(this);
					value = (Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100));
                    SetMaskValue(65535, value, 16);
					lastvalue = TbSetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
					}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					TbSetDepressionHeatingTemp.Text = lastvalue;
					
				};
			}

			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
				// Any exception raised while parsing or writing ends with the message and the
				// previous text restored.
				TbSetDepressionHeatingTemp.Text = lastvalue;
			}
		}
	}
}
