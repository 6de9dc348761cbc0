/*
 * Checks and sends controller settings and temperature setpoints typed into the form's text boxes.
 * The Enter handlers save the box's current text in the shared lastvalue field. The KeyDown
 * handlers (Return only) and the Leave handlers parse the text as a double and range-check it. An
 * accepted value is scaled to hundredths or shifted into the upper byte, then passed to
 * SetMaskValue with a bit mask and a target number while the form's monitor is held; lastvalue
 * then moves to the new text. A value that fails the check, or any exception in the try, shows a
 * modal message box and then writes lastvalue back into the box, so the restore depends on
 * lastvalue having been set when the box last got focus or accepted a value.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data.Odbc;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Runtime.CompilerServices;




namespace Caldelio
{
	public partial class Form_id_F021_fw_0113 : Form
	{
		#region ComponentEvents

		#region		Name			Tb_ControllerSettings_TimeSchedStep_Leave
		/// <summary>
		/// Runs when focus leaves the time-schedule-step box. The value is written under mask
		/// 0xff00 to target 38, the same target the temperature-step handlers write under mask
		/// 0xff, so the two masks split one 16-bit word between the two settings.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					// The try/finally releases the form's monitor even if the conversion or
					// SetMaskValue throws. The exception then still reaches the outer catch and
					// its message.
					Monitor.Enter(this);
					try
					{
							// Convert.ToInt64 rounds the double to the nearest whole number before
							// the shift moves it into the upper byte. For example, 12 becomes
							// 12<<8 = 3072 (0x0C00), and 254.6 rounds to 255, giving 65280, which
							// still fits in a ushort.
							ushort temp1 = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))<<8);
							this.SetMaskValue(0xff00, temp1, 38);
					// Updating lastvalue only after the write means a later rejected entry
					// restores the last accepted value, not the text from before this one.
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					// Only parsable numbers outside 0 to 255 reach this branch. MessageBox.Show
					// blocks until the user closes it, and the box text is reset only after that.
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (0 -> 255)";
					caption = "Time sched. step";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				// Any exception raised in the try lands here, for example a FormatException from
				// an empty or non-numeric box. It gets the same message and restore as an
				// out-of-range number.
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (0 -> 255)";
				caption = "Time sched. step";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
			
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_EditReturnTime_Enter
		/// <summary>
		/// Saves the text on focus so that the KeyDown and Leave handlers for this box can put it
		/// back after a rejected entry.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_EditReturnTime_KeyDown
		/// <summary>
		/// Acts only on the Return key; other keys fall through with nothing done. A value accepted
		/// here is written again when focus leaves the box, because the Leave handler repeats the
		/// same steps.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The exclusive-or accepts a value only when exactly one comparison holds. For
					// 100 that is true ^ false, so it is accepted. For 300 it is false ^ false,
					// and for any value at or below 0 it is true ^ true, so both are rejected. The
					// accepted span is therefore above 0 up to 255.
					if(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0 )
					{
						Monitor.Enter(this);
								// Uses the same upper-byte packing as the time-schedule step,
								// aimed at target 41: 30 becomes 30<<8 = 7680 (0x1E00).
								ushort temp1 = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
								this.SetMaskValue(0xff00, temp1, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (0 -> 255)";
						caption = "Edit return time";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				// Any exception from the try ends here, including a failed parse in the range
				// test, and is handled the same way as an out-of-range number.
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (0 -> 255)";
				caption = "Edit return time";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_EditReturnTime_Leave
		/// <summary>
		/// Does the Leave counterpart of the Return handler above, with the same exclusive-or range
		/// test, packing and target 41, so moving focus away also sends the value.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0 )
				{
					Monitor.Enter(this);
							// This is the same shift as in the KeyDown handler: a value that
							// rounds to 255 gives 65280, the largest upper-byte value.
							ushort temp1 = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
							this.SetMaskValue(0xff00, temp1, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (0 -> 255)";
					caption = "Edit return time";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (0 -> 255)";
				caption = "Edit return time";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_TemperatureStep_Enter
		/// <summary>
		/// Saves the text on focus for the restore done by the temperature-step KeyDown and Leave
		/// handlers.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_TemperatureStep_KeyDown
		/// <summary>
		/// Sends the temperature step on Return as hundredths in the low byte of target 38.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0 )
					{
						Monitor.Enter(this);
								// Scaling by 100 and rounding turns 2.55 into 255, even though
								// 2.55*100 evaluates to 254.99999999999997 as a double. 0.123
								// gives 12.3, which rounds to 12, so only two decimals carry
								// through. No shift is needed because this value goes in the low
								// byte.
								ushort temp1 = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100));
								// Mask 0xff is the complement of the 0xff00 used by the
								// time-schedule-step handler on the same target 38.
								this.SetMaskValue(0xff, temp1, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (0 -> 2,55)";
						caption = "Only number (0 -> 2,55)";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (0 -> 2,55)";
				caption = "Only number (0 -> 2,55)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_TemperatureStep_Leave
		/// <summary>
		/// Does on focus loss what the Return handler above does: the same 0 to 2.55 test,
		/// hundredths scaling and mask 0xff on target 38.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0 )
				{
					Monitor.Enter(this);
							// For example, 1.5 becomes 150 here, and 0 becomes 0.
							ushort temp1 = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100));
							this.SetMaskValue(0xff, temp1, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (0 -> 2,55)";
					caption = "Only number (0 -> 2,55)";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (0 -> 2,55)";
				caption = "Only number (0 -> 2,55)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_TempSensorCorr_Enter
		/// <summary>
		/// Saves the sensor-correction text on focus for the restore in its KeyDown and Leave
		/// handlers.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_TempSensorCorr_KeyDown
		/// <summary>
		/// Sends the sensor correction on Return as a signed count of hundredths to target 36,
		/// under the full 16-bit mask.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// With this exclusive-or test, values above -200 up to 199.99 pass. -200
					// itself makes both sides true and 200 makes both false, so both are rejected.
					if(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200 )
					{
						Monitor.Enter(this);
								// The value is kept as a signed long rather than a ushort, so
								// negative corrections go through: -1.25 becomes -125, and 199.99
								// becomes 19999.
								long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100);
								this.SetMaskValue(0xffff, temp1, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
			
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_TempSensorCorr_Leave
		/// <summary>
		/// Does on focus loss what the Return handler above does: the same range test, hundredths
		/// scaling and target 36.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200 )
				{
					Monitor.Enter(this);
							long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100);
							this.SetMaskValue(0xffff, temp1, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_NumberOfSlave_Enter
		/// <summary>
		/// Saves the number-of-slave text on focus for the restore in its KeyDown and Leave
		/// handlers.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_NumberOfSlave_KeyDown
		/// <summary>
		/// Sends the number of slave on Return into the upper byte of target 28.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The range test uses the double parse, but the value below is parsed from the
					// text with Convert.ToInt64. So 3.5 passes this test, then throws a
					// FormatException there and ends in the catch with the range message. Only
					// whole numbers 0 to 255 are written.
					if(System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0 )
					{
						// The try/finally releases the monitor when the integer parse throws,
						// before control reaches the outer catch.
						Monitor.Enter(this);
						try
						{
								// Packs the value into the upper byte: 5 becomes 5<<8 = 1280
								// (0x0500), and 255 becomes 65280.
								ushort temp1 = System.Convert.ToUInt16(System.Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)<<8);
								this.SetMaskValue(0xff00, temp1, 28);
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (0 -> 255)";
						caption = "Number of slave";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (0 -> 255)";
				caption = "Number of slave";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_ControllerSettings_NumberOfSlave_Leave
		/// <summary>
		/// Does on focus loss what the Return handler above does: the same whole-number rule, shift
		/// and target 28.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0 )
				{
					Monitor.Enter(this);
					try
					{
							ushort temp1 = System.Convert.ToUInt16(System.Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)<<8);
							this.SetMaskValue(0xff00, temp1, 28);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (0 -> 255)";
					caption = "Number of slave";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (0 -> 255)";
				caption = "Number of slave";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetTempCorrection_Enter
		/// <summary>
		/// Saves the temperature-correction text on focus for the restore in its KeyDown and Leave
		/// handlers.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetTempCorrection_KeyDown
		/// <summary>
		/// Checks against the fields valuemaxreltempcorr and valueminreltempcorr rather than fixed
		/// numbers, converting them to double on every Return. A new value in them applies to the
		/// next entry.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// With the minimum below the maximum, the exclusive-or accepts min to max
					// inclusive. For limits -5 and 5: 3 gives true ^ false and is accepted, 7
					// gives false ^ false, and -6 gives true ^ true. The lower test uses <, so the
					// minimum itself passes.
					if(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr) ^ System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr) )
					{
						Monitor.Enter(this);
								long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
								// The value goes as signed hundredths to target 11 under the full
								// 16-bit mask: 2.5 becomes 250, and -0.75 becomes -75.
								this.SetMaskValue(0xffff, temp1, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						// The message is built by concatenating the two limit fields, so the box
						// shows the range the check used.
						tempStr = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						caption = "Value out of range";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				// This catch is also reached if either limit field fails to convert to double;
				// string concatenation of the limits still works here, so the message is shown.
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				caption = "Value out of range";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetTempCorrection_Leave
		/// <summary>
		/// Does on focus loss what the Return handler above does: the same limit-field range test
		/// and target 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr) ^ System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr) )
				{
					Monitor.Enter(this);
							long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
							this.SetMaskValue(0xffff, temp1, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					caption = "Value out of range";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				caption = "Value out of range";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDayHeatingTemp_Enter
		/// <summary>
		/// Saves the day-heating text on focus for the restore in its KeyDown and Leave handlers.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDayHeatingTemp_KeyDown
		/// <summary>
		/// Sends the day heating setpoint on Return as signed hundredths to target 14. The night,
		/// depression and day cooling setpoints below follow the same pattern with targets 15, 16
		/// and 17.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Accepts above -200 up to 199.99: 21.5 gives true ^ false, while -200 gives
					// true ^ true and is refused.
					if(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200 )
					{
						Monitor.Enter(this);
								// 21.5 becomes 2150. Convert.ToInt64 rounds halves to the even
								// neighbour, so 0.125, whose product is exactly 12.5, gives 12,
								// while 0.375 gives 38.
								long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text)*100);
								this.SetMaskValue(0xffff, temp1, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDayHeatingTemp_Leave
		/// <summary>
		/// Does on focus loss what the Return handler above does: the same range test, scaling and
		/// target 14.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200 )
				{
					Monitor.Enter(this);
							long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text)*100);
							this.SetMaskValue(0xffff, temp1, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetNightHeatingTemp_Enter
		/// <summary>
		/// Saves the night-heating text on focus for the restore in its KeyDown and Leave handlers.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetNightHeatingTemp_KeyDown
		/// <summary>
		/// Sends the night heating setpoint on Return as signed hundredths to target 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200 )
					{
						Monitor.Enter(this);
								// For example, 18 becomes 1800 and -3.5 becomes -350.
								long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
								this.SetMaskValue(0xffff, temp1, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
			
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetNightHeatingTemp_Leave
		/// <summary>
		/// Does on focus loss what the Return handler above does: the same range test and target
		/// 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200 )
				{
					Monitor.Enter(this);
							long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
							this.SetMaskValue(0xffff, temp1, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDepressionHeatingTemp_Enter
		/// <summary>
		/// Saves the depression-heating text on focus for the restore in its KeyDown and Leave
		/// handlers.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDepressionHeatingTemp_KeyDown
		/// <summary>
		/// Sends the depression heating setpoint on Return as signed hundredths to target 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200 )
					{
						Monitor.Enter(this);
								// For example, 12.34 becomes 1234; a third decimal is rounded
								// away, so 12.345 becomes about 1234.5 and then a whole number.
								long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
								this.SetMaskValue(0xffff, temp1, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
			
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDepressionHeatingTemp_Leave
		/// <summary>
		/// Does on focus loss what the Return handler above does: the same range test and target
		/// 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200 )
				{
					Monitor.Enter(this);
							long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
							this.SetMaskValue(0xffff, temp1, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string tempStr;
					string caption;
					MessageBoxButtons ok;
					tempStr = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					ok = MessageBoxButtons.OK;
					DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (System.Exception ex)
			{
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDayCoolingTemp_Enter
		/// <summary>
		/// Saves the day-cooling text on focus for the restore in its KeyDown handler.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}
		#endregion
		
		#region		Name			Tb_Temperature_SetDayCoolingTemp_KeyDown
		/// <summary>
		/// Sends the day cooling setpoint on Return as signed hundredths to target 17, with the
		/// same range test as the heating setpoints.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200 )
					{
						Monitor.Enter(this);
								// For example, 26 becomes 2600, which fits easily under the 0xffff
								// mask; the largest accepted value, 199.99, gives 19999.
								long temp1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
								this.SetMaskValue(0xffff, temp1, 17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string tempStr;
						string caption;
						MessageBoxButtons ok;
						tempStr = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						ok = MessageBoxButtons.OK;
						DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
							Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (System.Exception ex)
			{
				// Any exception from the try, such as a FormatException from an empty box, ends
				// here with the same message and restore as an out-of-range number.
				MessageBoxButtons ok;
				string tempStr;
				string caption;
				tempStr = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				ok = MessageBoxButtons.OK;
				DialogResult dlg = System.Windows.Forms.MessageBox.Show(tempStr,caption,ok);
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
			
		}
		#endregion
		#endregion
	}
}
