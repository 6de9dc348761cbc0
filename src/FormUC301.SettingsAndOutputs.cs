/*
 * Validates numbers typed into the controller-settings and output text boxes and forwards each
 * accepted number to SetMaskValue as a scaled integer, a bit mask and an index. Each box runs the
 * same cycle: its Enter handler copies the current text into the shared lastvalue field, and its
 * KeyDown handler (Return only) and Leave handler parse and range-check the text. An accepted
 * number is written and its text becomes the new lastvalue. A number out of range, or text that
 * fails to parse, shows a message box and puts lastvalue back into the box. Indexes 43, 38 and 10
 * each carry two settings, one in the low byte (mask 255) and one in the high byte (mask 65280,
 * value shifted left by 8).
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
	public partial class FormUC301 : Form
	{
			/// <summary>
			/// Commits the long push time when focus leaves the box. The text is read as a number
			/// with one decimal place, scaled by 10 and written into the low byte of index 43,
			/// whose high byte holds the super long push time.
			/// </summary>
			private void TbLongPushTime_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0.0)
					{
						// The monitor on this form instance is held across the write and the
						// lastvalue update.
						Monitor.Enter(this);
						// Scaling by 10 maps 0..25.5 onto 0..255 so the result fits the masked
						// byte. Convert.ToInt64 rounds to the nearest integer, so 12.3 gives 123
						// and 12.34 gives 123.4, which becomes 123.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10.0);
						SetMaskValue(255L, value, 43);
						// Recording the accepted text makes it the value restored by any later
						// rejection in this box.
						lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// Restoring works only if the Enter handler of the same box stored the
						// text, because lastvalue is one field shared by every box in this file.
						Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					// Reached when parsing fails, for example on letters or an empty box. The user
					// sees the same message as for an out-of-range number.
					string message = "Only number (0 -> 25,5)";
					string caption = "Long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
				}
			}

			/// <summary>
			/// Snapshots the super long push time text on focus so that a rejected edit can be
			/// rolled back.
			/// </summary>
			private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
			}

			/// <summary>
			/// Commits the super long push time when Return is pressed. Every other key is ignored
			/// and leaves the text as typed.
			/// </summary>
			private void TbSuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// Same 0..25.5 range as the long push time, since both end up as one byte
						// after scaling by 10.
						if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
						{
							Monitor.Enter(this);
							// The scaled byte is shifted into the high byte to match mask 65280
							// (0xFF00). For example, 1.5 gives 15, which shifts to 3840 (0x0F00),
							// leaving the low byte of index 43 to the long push time.
							ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
							SetMaskValue(65280L, value, 43);
							lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (0 -> 25,5)";
							string caption = "Super long push time";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Super long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}

			/// <summary>
			/// Runs the same validation and write as the Return handler when focus leaves. After
			/// Return and then leaving with unchanged text, the same value is written a second
			/// time.
			/// </summary>
			private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
						SetMaskValue(65280L, value, 43);
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Super long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}

			/// <summary>
			/// Stores the P band text on focus as the rollback value.
			/// </summary>
			private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_ControllerSettings_Pband.Text;
			}

			/// <summary>
			/// Commits the P band on Return, using the full 16-bit mask 65535 at index 26 rather
			/// than a single byte.
			/// </summary>
			private void TbPband_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The upper bound 6553.5 is 65535 divided by the scale of 10, so the
						// largest accepted entry fills all 16 bits.
						if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)
						{
							Monitor.Enter(this);
							// The result stays a long with no ushort cast. For example, 100.5
							// becomes 1005 and is passed to SetMaskValue.
							long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
							SetMaskValue(65535L, value, 26);
							lastvalue = Tb_ControllerSettings_Pband.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (0 -> 6553,5)";
							string caption = "P band";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_ControllerSettings_Pband.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 65535)";
					string caption = "P band";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_Pband.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the P band Return handler, with the same range, scale and
			/// index.
			/// </summary>
			private void TbPband_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
						SetMaskValue(65535L, value, 26);
						lastvalue = Tb_ControllerSettings_Pband.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 6553,5)";
						string caption = "P band";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_Pband.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 65535)";
					string caption = "P band";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_Pband.Text = lastvalue;
				}
			}

			/// <summary>
			/// Commits the time schedule step on Return as a whole number in the high byte of index
			/// 38, whose low byte holds the temperature step.
			/// </summary>
			private void TbTimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The range 0..255 fits one byte without scaling.
						if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
						{
							Monitor.Enter(this);
							// Convert.ToInt64 rounds fractional input before the shift. For
							// example, 10.6 rounds to 11 and shifts to 2816 (0x0B00).
							ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
							SetMaskValue(65280L, value, 38);
							lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (0 -> 255)";
							string caption = "Time sched. step";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 255)";
					string caption = "Time sched. step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the time schedule step Return handler.
			/// </summary>
			private void TbTimeSchedStep_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						SetMaskValue(65280L, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 255)";
					string caption = "Time sched. step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}

			/// <summary>
			/// Stores the time schedule step text as the rollback value.
			/// </summary>
			private void TbTimeSchedStep_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
			}

			/// <summary>
			/// Commits the edit return time on Return into the high byte of index 41.
			/// </summary>
			private void TbEditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The XOR is true only when exactly one side holds. Entries above 0 up to
						// 255 pass, and entries above 255 make both sides false. Any entry of 0 or
						// less makes both sides true and lands in the else branch, so 0 itself is
						// refused.
						if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
						{
							Monitor.Enter(this);
							// A small positive entry such as 0.4 passes the check but rounds to 0
							// here before the shift, so 0 still reaches the high byte this way.
							ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
							SetMaskValue(65280L, value, 41);
							lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (0 -> 255)";
							string caption = "Edit return time";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 255)";
					string caption = "Edit return time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the edit return time Return handler, with the same XOR range
			/// test.
			/// </summary>
			private void TbEditReturnTime_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						SetMaskValue(65280L, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 255)";
					string caption = "Edit return time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}

			/// <summary>
			/// Stores the edit return time text as the rollback value.
			/// </summary>
			private void TbEditReturnTime_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
			}

			/// <summary>
			/// Commits the temperature step on Return into the low byte of index 38, which it
			/// shares with the time schedule step.
			/// </summary>
			private void TbTempStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// Range 0..2.55 becomes 0..255 after scaling by 100.
						if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
						{
							Monitor.Enter(this);
							// Scaling by 100 keeps two decimals. For example, 0.5 gives 50, and
							// 0.125 gives 12.5, which Convert.ToInt64 rounds to the even neighbour
							// 12.
							ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
							SetMaskValue(255L, value, 38);
							lastvalue = Tb_ControllerSettings_TempStep.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (0 -> 2,55)";
							string caption = "Temperature step";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_ControllerSettings_TempStep.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Temperature step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_TempStep.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the temperature step Return handler.
			/// </summary>
			private void TbTempStep_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
					{
						Monitor.Enter(this);
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
						SetMaskValue(255L, value, 38);
						lastvalue = Tb_ControllerSettings_TempStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2,55)";
						string caption = "Temperature step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TempStep.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Temperature step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_TempStep.Text = lastvalue;
				}
			}

			/// <summary>
			/// Stores the temperature step text as the rollback value.
			/// </summary>
			private void TbTempStep_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_ControllerSettings_TempStep.Text;
			}

			/// <summary>
			/// Commits the temperature sensor correction on Return as a signed number with two
			/// decimals, using all 16 bits of index 36.
			/// </summary>
			private void TbTempSensCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The XOR test accepts -200 < x ≤ 199.99. Exactly -200 makes both sides
						// true and is rejected, and anything above 199.99 makes both sides false.
						if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
						{
							Monitor.Enter(this);
							// Negative corrections stay negative in the long. For example, -1.5
							// gives -150, which is passed with mask 65535.
							long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
							SetMaskValue(65535L, value, 36);
							lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (-199,99 -> +199,99)";
							string caption = "Temp sensor corr.";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Temp sensor corr.";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the temperature sensor correction Return handler.
			/// </summary>
			private void TbTempSensCorr_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
						SetMaskValue(65535L, value, 36);
						lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Temp sensor corr.";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Temp sensor corr.";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
				}
			}

			/// <summary>
			/// Stores the temperature sensor correction text as the rollback value.
			/// </summary>
			private void TbTempSensCorr_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
			}

			/// <summary>
			/// Stores the external sensor correction text as the rollback value.
			/// </summary>
			private void Tb_ControllerSettings_ExtSensCorr_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_ControllerSettings_ExtSensCorr.Text;
			}

			/// <summary>
			/// Uses the same range, scaling and XOR test as the temperature sensor correction, but
			/// writes to index 37.
			/// </summary>
			private void Tb_ControllerSettings_ExtSensCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						if (Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= -200.0)
						{
							Monitor.Enter(this);
							long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) * 100.0);
							SetMaskValue(65535L, value, 37);
							lastvalue = Tb_ControllerSettings_ExtSensCorr.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (-199,99 -> +199,99)";
							string caption = "External Temp sensor corr.";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "External Temp sensor corr.";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the external sensor correction Return handler, also writing to
			/// index 37.
			/// </summary>
			private void Tb_ControllerSettings_ExtSensCorr_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) * 100.0);
						SetMaskValue(65535L, value, 37);
						lastvalue = Tb_ControllerSettings_ExtSensCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "External Temp sensor corr.";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "External Temp sensor corr.";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
				}
			}

			/// <summary>
			/// Stores the manual over-heat text as the rollback value.
			/// </summary>
			private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
			}

			/// <summary>
			/// Commits the manual over-heat value on Return as a whole number in the low byte of
			/// index 10, whose high byte holds the manual over-cool value.
			/// </summary>
			private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The XOR test accepts -0.1 < x ≤ 100. A small negative entry such as
						// -0.05 passes and rounds to 0 in the conversion below.
						if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
						{
							Monitor.Enter(this);
							// No scaling is applied. For example, 42.6 rounds to 43 and goes to
							// the low byte.
							ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
							SetMaskValue(255L, value, 10);
							lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (0 -> 100)";
							string caption = "Only number (0 -> 100)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the manual over-heat Return handler.
			/// </summary>
			private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
						SetMaskValue(255L, value, 10);
						lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
			}

			/// <summary>
			/// Commits the manual over-cool value on Return into the high byte of index 10, next to
			/// the over-heat value in the low byte.
			/// </summary>
			private void TbManualovercool_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
						{
							Monitor.Enter(this);
							// The value is shifted into the high byte for mask 65280. For example,
							// 40 becomes 10240 (0x2800).
							ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
							SetMaskValue(65280L, value, 10);
							lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
							Monitor.Exit(this);
						}
						else
						{
							string text = "Only number (0 -> 100)";
							string caption = "Only number (0 -> 100)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
							Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
						}
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
				}
			}

			/// <summary>
			/// Leave counterpart of the manual over-cool Return handler, with the same XOR test and
			/// shift.
			/// </summary>
			private void TbManualovercool_Leave(object sender, EventArgs e)
			{
				try
				{
					if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
						SetMaskValue(65280L, value, 10);
						lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
				}
			}

			/// <summary>
			/// Stores the manual over-cool text as the rollback value.
			/// </summary>
			private void TbManualovercool_Enter(object sender, EventArgs e)
			{
				lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
			}
	}
}
