/*
 * Turns the controller-settings inputs on this form into masked writes through SetMaskValue,
 * called as (mask, value, third argument). Each text box uses the same pattern: its Enter handler
 * saves the current text in the shared lastvalue field. Its KeyDown handler (Return only) and its
 * Leave handler then parse, range-check and scale the text, and send it. If the input is rejected,
 * a message box is shown and the saved text is put back. Some settings share a third argument and
 * split it by byte: mask 0xFF for the low byte, and mask 0xFF00 with the value shifted left by 8
 * for the high byte.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace Caldelio
{
    /// <summary>
    /// Class for 0504_VRT_FW_0100.
    /// </summary>
    public partial class Form_id_0504_fw_0100 : Form
    {
        #region events

        /// <summary>
        /// Maps the combo text to a code (None = 0, Presence = 1, Fan mode = 2) and sends it in the
        /// low byte with third argument 42; nothing is sent while allowwrite is false.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
          if (allowwrite)
            {
                // The three ifs compare exact text, so any other item text sends nothing.
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(0xFF, 0, 42);
                }
				if (Cb_ControllerSettings_QuickEditMode.Text == "Presence") 
				{
                    SetMaskValue(0xFF, 1, 42);
                }
				if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0xFF, 2, 42);
                }
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every text box here, so it holds the text from
        /// whichever box was entered most recently; the failure paths restore from it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            //store last value
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Only the Return key commits; other keys pass through untouched. The Leave handler below
        /// repeats the same check and write, so pressing Return and then leaving the box sends the
        /// value twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
					{
						// Holds the lock on the form instance while writing and updating
						// lastvalue, so other code that locks this form cannot run in between.
						Monitor.Enter(this);
						// Scales tenths to an integer: "2.5" gives 2.5*10 = 25, and the top of the
						// range 25.5 gives 255, which fits the 0xFF mask. Convert.ToInt64 rounds
						// to the nearest integer instead of truncating.
						UInt16 data = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10);
                        SetMaskValue(0xFF, data, 41);
						lastvalue = Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						// A value out of range is not sent; the box goes back to the text saved on
						// Enter.
						MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
						Tb_ControllerSettings_ShowTime.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				// Reached by any exception in the try block, for example FormatException from
				// empty or non-numeric text.
				MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
        }

        /// <summary>
        /// Runs the same validation and write as the Return path when focus leaves the box, so an
        /// edit is committed even without pressing Return.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
				{
					Monitor.Enter(this);
					// Convert.ToUInt16 is used here instead of a cast; with the 0..25.5 check, the
					// scaled value is at most 255 either way.
					UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10));
                    SetMaskValue(0xFF, data, 41);
					lastvalue = Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
					Tb_ControllerSettings_ShowTime.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
        }

		private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_LongPushTime.Text;
		}

		/// <summary>
		/// Same pattern as show time, scaled by 10 into the low byte of third argument 43; the
		/// super long push time below fills the high byte of that same argument.
		/// </summary>
		private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
					{
						Monitor.Enter(this);
						// "1.5" becomes 15; 25.5 becomes 255, the largest value the low-byte mask
						// holds.
						UInt16 data = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10);
                        // Mask 0xFF limits this write to the low byte, leaving the high byte for
                        // the super long push time.
                        SetMaskValue(0xFF, data, 43);
						lastvalue = Tb_ControllerSettings_LongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
						Tb_ControllerSettings_LongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
				{
					Monitor.Enter(this);
					UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10));
                    SetMaskValue(0xFF, data, 43);
					lastvalue = Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_LongPushTime.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}

		/// <summary>
		/// Shares third argument 43 with the long push time but writes the high byte.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
					{
						Monitor.Enter(this);
						// Scales tenths and shifts into bits 8 to 15: "1.2" gives 12, then 12<<8 =
						// 3072 (0x0C00); 25.5 gives 255<<8 = 65280 (0xFF00), which still fits
						// UInt16.
						UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10)<<8);
                        // The 0xFF00 mask matches the shifted value, so the low byte written by
                        // the long push time is not touched.
                        SetMaskValue(0xFF00, data, 43);
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the Return handler above, with the same shift and mask.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
				{
					Monitor.Enter(this);
					UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10)<<8);
                    SetMaskValue(0xFF00, data, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_PBand.Text;
		}

		/// <summary>
		/// Replaces a comma with a dot and parses with InvariantCulture, so "12,3" and "12.3" both
		/// read as 12.3 on any machine.
		/// </summary>
		private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0D)
					{
						// Uses the same form-wide lock as the other writes.
						Monitor.Enter(this);
						// Tenths scaled to a 16-bit field: "12,3" gives 123, and the top of the
						// range 6553.5 gives 65535, the full 0xFFFF mask.
						Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture)*10);
                        // Mask 0xFFFF sends the whole 16-bit value with third argument 26.
                        SetMaskValue(0xFFFF, data, 26);
						lastvalue = Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
						Tb_ControllerSettings_PBand.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				// Parse failures end here and restore the text saved on Enter.
				MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same comma handling, range and scaling as the Return handler, run on losing focus.
		/// </summary>
		private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
		{
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0)
				{
					Monitor.Enter(this);
					// The value is kept as Int64 and not narrowed to UInt16 before it is passed
					// on.
					Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture)*10);
                    SetMaskValue(0xFFFF, data, 26);
					lastvalue = Tb_ControllerSettings_PBand.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
					Tb_ControllerSettings_PBand.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}

		/// <summary>
		/// Integer setting with no scaling, range 0 to 65535, current-culture parsing.
		/// </summary>
		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
					{
						Monitor.Enter(this);
						// A fractional entry is rounded, not rejected: "12.6" gives 13, and "12.5"
						// gives 12 because Convert.ToInt64 rounds halves to even.
						Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, data, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart with the same range and rounding.
		/// </summary>
		private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
		{
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
				{
					Monitor.Enter(this);
					// Sent with mask 0xFFFF and third argument 27, so it occupies the full 16
					// bits.
					Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, data, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		/// <summary>
		/// Whole number 0 to 255, sent in the high byte of third argument 38; the temperature step
		/// fills the low byte of that argument.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
					{
						Monitor.Enter(this);
						// "7" becomes 7<<8 = 1792 (0x0700); 255 becomes 0xFF00. A fraction such as
						// "7.6" is first rounded to 8.
						UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))<<8);
                        // The 0xFF00 mask leaves the low byte of argument 38 to the temperature
                        // step.
                        SetMaskValue(0xFF00, data, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same conversion on losing focus.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					Monitor.Enter(this);
					UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))<<8);
                    SetMaskValue(0xFF00, data, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}

		/// <summary>
		/// High byte of third argument 41, paired with the show time in the low byte.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
					{
						Monitor.Enter(this);
						// Unscaled whole number shifted left by 8: "30" gives 30<<8 = 7680
						// (0x1E00).
						UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
                        // Mask 0xFF00 keeps the show time byte under the same argument unchanged.
                        SetMaskValue(0xFF00, data, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart using the same shift and mask.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
				{
					Monitor.Enter(this);
					// As in the Return handler, the value is rounded, shifted into the high byte
					// and cast to UInt16.
					UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
                    SetMaskValue(0xFF00, data, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}


		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}

		/// <summary>
		/// Hundredths in the low byte of third argument 38, with comma-tolerant invariant parsing.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0)
					{
						Monitor.Enter(this);
						// Scales by 100: "0,25" gives 25, and 2.55 gives 255. Because the value is
						// rounded rather than truncated, a product such as 0.29*100, which is
						// slightly below 29 as a double, still yields 29.
						UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture)*100));
                        // The low-byte mask leaves the time schedule step in the high byte of
                        // argument 38 as is.
                        SetMaskValue(0xFF, data, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart with the same parsing, scaling and mask.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				//it is a number
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0)
				{
					Monitor.Enter(this);
					UInt16 data = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture)*100));
                    SetMaskValue(0xFF, data, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
		{
			//store last value
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}

		/// <summary>
		/// Signed hundredths sent as a 16-bit field with third argument 36, with comma-tolerant
		/// invariant parsing.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				//enter key pressed
				if (e.KeyCode == Keys.Return)
				{
					//it is a number
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= -200)
					{
						Monitor.Enter(this);
						// Scales by 100 and keeps the sign: "-1,5" gives -150, and "12,34" gives
						// 1234.
						Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture)*100);
                        // The negative Int64 is passed unchanged with mask 0xFFFF, and
                        // SetMaskValue receives it as is.
                        SetMaskValue(0xFFFF, data, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception exception)
			{
				// Any parse error restores the text saved when the box was entered.
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
#endregion
	}
}
