/*
 * Turns operator edits on the humidity, digital latch, relay and display-mode controls into writes
 * of device values. Numeric text boxes follow one pattern: the Enter handlers save the box text in
 * lastvalue, and Return or Leave parses and range-checks the text, scales it to an integer and
 * writes it under a lock on the form. Rejected or unparsable input shows a message and restores
 * lastvalue. Combo boxes, buttons and check boxes change single bits, either through SetMaskValue
 * or by editing the cached words longvalue1 to longvalue4 and writing them whole. Handlers that
 * test allowwrite write nothing while it is false.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0206 : Form
	{
		/// <summary>
		/// Leaving the box commits the relative-humidity minimum as hundredths, so 45.5 is written
		/// to minrh as 4550.
		/// </summary>
		private void Tb_Humidity_MinRH_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The XOR is true only when exactly one side holds, so the accepted range is above
				// -0.01 up to 100: 45.5 gives true ^ false and passes, -5 gives true ^ true and
				// fails, and 120 gives false ^ false and fails.
				if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
				{
					Monitor.Enter(this);
					// Convert.ToInt64 rounds rather than truncates, so 33.337 becomes 3333.7 and
					// is written as 3334.
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100.0);
					SetValue(value, minrh);
					// Storing the accepted text means a later rejected edit reverts to this value
					// rather than to the text the box had on entry.
					lastvalue = Tb_Humidity_MinRH.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
					Tb_Humidity_MinRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Humidity_MinRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// lastvalue is a single field shared by every box in this file; each Enter handler
		/// overwrites it with the newly focused box's text.
		/// </summary>
		private void Tb_Humidity_MaxRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MaxRH.Text;
		}

		/// <summary>
		/// Only the Return key commits; other keys fall through untouched. Pressing Return and then
		/// leaving the box writes the same scaled value a second time.
		/// </summary>
		private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100.0);
						SetValue(value, maxrh);
						lastvalue = Tb_Humidity_MaxRH.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
						Tb_Humidity_MaxRH.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Humidity_MaxRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// Applies the same range and the same hundredths scaling as the Return path, and writes
		/// the result to maxrh.
		/// </summary>
		private void Tb_Humidity_MaxRH_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100.0);
					SetValue(value, maxrh);
					lastvalue = Tb_Humidity_MaxRH.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
					Tb_Humidity_MaxRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Humidity_MaxRH.Text = lastvalue;
			}
		}

		private void Tb_Humidity_CorrRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_CorrRH.Text;
		}

		/// <summary>
		/// The correction value uses the same range and ×100 scaling as the limits, and is written
		/// to corrh.
		/// </summary>
		private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100.0);
						SetValue(value, corrh);
						lastvalue = Tb_Humidity_CorrRH.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
						Tb_Humidity_CorrRH.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Humidity_CorrRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// The Leave path repeats the Return path for corrh, so either action commits the edit.
		/// </summary>
		private void Tb_Humidity_CorrRH_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100.0);
					SetValue(value, corrh);
					lastvalue = Tb_Humidity_CorrRH.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
					Tb_Humidity_CorrRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
				Tb_Humidity_CorrRH.Text = lastvalue;
			}
		}

		private void Tb_Humidity_DecShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_DecShowPlace.Text;
		}

		/// <summary>
		/// Both decimal-place boxes feed a single word, decplaces2: the set places go in the high
		/// byte and the shown places in the low byte. Editing either box therefore rewrites both.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Both bounds, 0 and 2, are checked here.
					if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{
						// The text is parsed as a double and rounded, so "1.6" passes the 0–2
						// check and is stored as 2.
						short decShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
						// The other box is parsed as well. If its text does not parse, the
						// exception reaches the outer catch and this box is reverted, even though
						// its own text was valid.
						short decSetPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
						// Example: set places 1 and show places 2 give (1 << 8) + 2 = 0x0102 =
						// 258.
						long value = Convert.ToInt16(decSetPlaces << 8) + Convert.ToInt16(decShowPlace);
						SetValue(value, decplaces2);
						lastvalue = Tb_Humidity_DecShowPlace.Text;
						}
						finally
						{
						// The finally releases the lock when parsing the other box throws, before
						// the outer catch shows the message.
						Monitor.Exit(this);
						}
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						Tb_Humidity_DecShowPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Humidity_DecShowPlace.Text = lastvalue;
			}
		}

		private void Tb_Humidity_DecShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					short decShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
					short decSetPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
					long value = Convert.ToInt16(decSetPlaces << 8) + Convert.ToInt16(decShowPlace);
					SetValue(value, decplaces2);
					lastvalue = Tb_Humidity_DecShowPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					Tb_Humidity_DecShowPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Humidity_DecShowPlace.Text = lastvalue;
			}
		}

		private void Tb_Humidity_DecSetPlaces_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_DecSetPlaces.Text;
		}

		/// <summary>
		/// Mirror of the DecShowPlace handler. Here this box is the one range-checked, and both
		/// boxes are packed into decplaces2 the same way.
		/// </summary>
		private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2.0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{
						short decShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
						short decSetPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
						long value = Convert.ToInt16(decSetPlaces << 8) + Convert.ToInt16(decShowPlace);
						SetValue(value, decplaces2);
						lastvalue = Tb_Humidity_DecSetPlaces.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						Tb_Humidity_DecSetPlaces.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Humidity_DecSetPlaces.Text = lastvalue;
			}
		}

		/// <summary>
		/// Writes the same packed word as the Return path.
		/// </summary>
		private void Tb_Humidity_DecSetPlaces_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2.0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					short decShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
					short decSetPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
					long value = Convert.ToInt16(decSetPlaces << 8) + Convert.ToInt16(decShowPlace);
					SetValue(value, decplaces2);
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					Tb_Humidity_DecSetPlaces.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Humidity_DecSetPlaces.Text = lastvalue;
			}
		}

		private void Tb_Humidity_Step1_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_Step1.Text;
		}

		/// <summary>
		/// Step1 takes bits 8–15 of the word held in mStatus. It is a read-modify-write, so the
		/// other bits keep the value read just before.
		/// </summary>
		private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range of just above -0.01 up to 2.55 keeps the value times 100 within
					// one byte, 0 to 255.
					if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
					{
						Monitor.Enter(this);
						try
						{
						// step1 is passed to CreateAndRegisterVariables, and mStatusItem is then
						// updated through mDriver before mStatus is read, so the masking below
						// starts from that value.
						CreateAndRegisterVariables(step1);
						mDriver.UpdateItem(mStatusItem);
						RuntimeValueAttributes attr;
						long num = mStatus.GetInt64(ValueSelection.ObjectValue, out attr, ValueTransformation.Flushed);
						// -65281 is ~0xFF00; it clears bits 8–15 and keeps every other bit.
						num &= -65281L;
						double num2 = Convert.ToDouble(Tb_Humidity_Step1.Text);
						num2 *= 100.0;
						// Example: 1.23 becomes 123, shifted to 0x7B00; 2.55 becomes 255, which
						// fills the byte as 0xFF00.
						num |= Convert.ToInt64(num2) << 8;
						// The new word is stored in mStatus first, and WriteItem then sends
						// mStatusItem, so the two calls must stay in this order.
						mStatus.SetInt64Value(ValueSelection.ObjectValueNotLatched, num, attr, ValueTransformation.Flushed);
						mDriver.WriteItem(mStatusItem);
						lastvalue = Tb_Humidity_Step1.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
						Tb_Humidity_Step1.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_Humidity_Step1.Text = lastvalue;
			}
		}

		/// <summary>
		/// The Leave path repeats the same read, mask, merge and write on mStatus as the Return
		/// path.
		/// </summary>
		private void Tb_Humidity_Step1_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
				{
					Monitor.Enter(this);
					CreateAndRegisterVariables(step1);
					mDriver.UpdateItem(mStatusItem);
					RuntimeValueAttributes attr;
					long num = mStatus.GetInt64(ValueSelection.ObjectValue, out attr, ValueTransformation.Flushed);
					num &= -65281L;
					double num2 = Convert.ToDouble(Tb_Humidity_Step1.Text);
					num2 *= 100.0;
					num |= Convert.ToInt64(num2) << 8;
					mStatus.SetInt64Value(ValueSelection.ObjectValueNotLatched, num, attr, ValueTransformation.Flushed);
					mDriver.WriteItem(mStatusItem);
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
					Tb_Humidity_Step1.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_Humidity_Step1.Text = lastvalue;
			}
		}

		/// <summary>
		/// Writes bit 8 of latchenable as 0 and then as 1, so the bit goes through a 0-to-1
		/// transition even when it was already set.
		/// </summary>
		private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(256L, 0L, latchenable);
			SetMaskValue(256L, 256L, latchenable);
		}

		/// <summary>
		/// Same clear-then-set sequence for the PUSH latch, on bit 10 (1024).
		/// </summary>
		private void Bt_Digital_LatchPUSHClear_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(1024L, 0L, latchenable);
			SetMaskValue(1024L, 1024L, latchenable);
		}

		/// <summary>
		/// For DI1, bit 8 of longvalue1 is the latch enable, written to latchenable, and bit 0 of
		/// longvalue2 is the logged level, written to latchstate. -257 is ~0x100.
		/// </summary>
		private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
				{
					// "Disabled" clears only the enable bit. The level bit in longvalue2 keeps its
					// last value and is still written below.
					longvalue1 &= -257L;
					longvalue1 |= 0L;
				}
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
				{
					longvalue1 &= -257L;
					longvalue1 |= 256L;
					longvalue2 &= -2L;
					longvalue2 |= 1L;
				}
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
				{
					longvalue1 &= -257L;
					longvalue1 |= 256L;
					longvalue2 &= -2L;
					longvalue2 |= 0L;
				}
				// Both cached words are written whole each time, so bits in them set by the other
				// handlers, such as the PUSH bits, are sent again as well.
				SetValue(longvalue1, latchenable);
				SetValue(longvalue2, latchstate);
			}
		}

		/// <summary>
		/// For PUSH, the enable is bit 10 of longvalue1 (-1025 is ~0x400) and the level is bit 2 of
		/// longvalue2 (-5 is ~0x4).
		/// </summary>
		private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
				{
					longvalue1 &= -1025L;
					longvalue1 |= 0L;
				}
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
				{
					longvalue1 &= -1025L;
					longvalue1 |= 1024L;
					longvalue2 &= -5L;
					longvalue2 |= 4L;
				}
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
				{
					longvalue1 &= -1025L;
					longvalue1 |= 1024L;
					longvalue2 &= -5L;
					longvalue2 |= 0L;
				}
				SetValue(longvalue1, latchenable);
				SetValue(longvalue2, latchstate);
			}
		}

		/// <summary>
		/// Offline action, start action and wait time are always rebuilt together from all three
		/// combo boxes. The offline and start settings are written to relaystate and relaystart,
		/// and the offline enable bit of longvalue2 to latchstate.
		/// </summary>
		private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			Monitor.Enter(this);
			try
			{
				// The wait time occupies bits 8–15 of longvalue3, so "30" gives 0x1E00.
				longvalue3 &= -65281L;
				// Non-numeric wait-time text throws here, before any SetValue, so the catch shows
				// "Only numbers" and nothing is written.
				longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
				if (Cb_Digital_DO1_OfflineAction.Text == "None")
				{
					longvalue2 &= -257L;
					longvalue2 |= 0L;
				}
				if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
				{
					longvalue2 &= -257L;
					longvalue2 |= 256L;
					longvalue3 &= -2L;
					longvalue3 |= 1L;
				}
				if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
				{
					longvalue2 &= -257L;
					longvalue2 |= 256L;
					longvalue3 &= -2L;
					longvalue3 |= 0L;
				}
				// In longvalue4, bit 0 enables the start action and bit 8 gives the relay level, 1
				// for on and 0 for off.
				if (Cb_Digital_DO1_StartAction.Text == "None")
				{
					longvalue4 &= -2L;
					longvalue4 |= 0L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "Relay On")
				{
					longvalue4 &= -2L;
					longvalue4 |= 1L;
					longvalue4 &= -257L;
					longvalue4 |= 256L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
				{
					longvalue4 &= -2L;
					longvalue4 |= 1L;
					longvalue4 &= -257L;
					longvalue4 |= 0L;
				}
				SetValue(longvalue3, relaystate);
				SetValue(longvalue4, relaystart);
				// Only bit 8 of latchstate is written through the mask, so the DI1 and PUSH level
				// bits 0 and 2 on that register stay as they are.
				SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
			}
			catch (Exception)
			{
				MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
			}
			// The lock is released after the catch, so the error path also lets it go.
			Monitor.Exit(this);
		}

		/// <summary>
		/// Runs the same full rebuild as the offline-action handler, so changing any one of the
		/// three boxes rewrites all three settings.
		/// </summary>
		private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			Monitor.Enter(this);
			try
			{
				longvalue3 &= -65281L;
				longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
				if (Cb_Digital_DO1_OfflineAction.Text == "None")
				{
					longvalue2 &= -257L;
					longvalue2 |= 0L;
				}
				if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
				{
					longvalue2 &= -257L;
					longvalue2 |= 256L;
					longvalue3 &= -2L;
					longvalue3 |= 1L;
				}
				if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
				{
					longvalue2 &= -257L;
					longvalue2 |= 256L;
					longvalue3 &= -2L;
					longvalue3 |= 0L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "None")
				{
					longvalue4 &= -2L;
					longvalue4 |= 0L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "Relay On")
				{
					longvalue4 &= -2L;
					longvalue4 |= 1L;
					longvalue4 &= -257L;
					longvalue4 |= 256L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
				{
					longvalue4 &= -2L;
					longvalue4 |= 1L;
					longvalue4 &= -257L;
					longvalue4 |= 0L;
				}
				SetValue(longvalue3, relaystate);
				SetValue(longvalue4, relaystart);
				SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
			}
			catch (Exception)
			{
				MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
			}
			Monitor.Exit(this);
		}

		/// <summary>
		/// Same full rebuild as the other two DO1 handlers; only the triggering control differs.
		/// </summary>
		private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			Monitor.Enter(this);
			try
			{
				longvalue3 &= -65281L;
				longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
				if (Cb_Digital_DO1_OfflineAction.Text == "None")
				{
					longvalue2 &= -257L;
					longvalue2 |= 0L;
				}
				if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
				{
					longvalue2 &= -257L;
					longvalue2 |= 256L;
					longvalue3 &= -2L;
					longvalue3 |= 1L;
				}
				if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
				{
					longvalue2 &= -257L;
					longvalue2 |= 256L;
					longvalue3 &= -2L;
					longvalue3 |= 0L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "None")
				{
					longvalue4 &= -2L;
					longvalue4 |= 0L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "Relay On")
				{
					longvalue4 &= -2L;
					longvalue4 |= 1L;
					longvalue4 &= -257L;
					longvalue4 |= 256L;
				}
				if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
				{
					longvalue4 &= -2L;
					longvalue4 |= 1L;
					longvalue4 &= -257L;
					longvalue4 |= 0L;
				}
				SetValue(longvalue3, relaystate);
				SetValue(longvalue4, relaystart);
				SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
			}
			catch (Exception)
			{
				MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
			}
			Monitor.Exit(this);
		}

		/// <summary>
		/// Each ShowMode check box owns one bit of showmode: Temperature 1, Humidity 2, Time 4,
		/// DayTemp 8, NightTemp 16, OutsideTemp 32, DHWTemp 64, HeatingCurve 128, then Remote0 to
		/// Remote3 at 256 to 2048. Mask and value are the same bit, so only that bit changes.
		/// </summary>
		private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Temperature.Checked)
				{
					SetMaskValue(1L, 1L, showmode);
				}
				else
				{
					SetMaskValue(1L, 0L, showmode);
				}
			}
		}

		/// <summary>
		/// Checked writes bit 1 (value 2) of showmode as 1, and unchecked writes it as 0.
		/// </summary>
		private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Humidity.Checked)
				{
					SetMaskValue(2L, 2L, showmode);
				}
				else
				{
					SetMaskValue(2L, 0L, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Time.Checked)
				{
					SetMaskValue(4L, 4L, showmode);
				}
				else
				{
					SetMaskValue(4L, 0L, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_DayTemp.Checked)
				{
					SetMaskValue(8L, 8L, showmode);
				}
				else
				{
					SetMaskValue(8L, 0L, showmode);
				}
			}
		}

		/// <summary>
		/// Bit 4 (value 16) of showmode follows the check state; no other bit of that register is
		/// touched.
		/// </summary>
		private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_NightTemp.Checked)
				{
					SetMaskValue(16L, 16L, showmode);
				}
				else
				{
					SetMaskValue(16L, 0L, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_OutsideTemp.Checked)
				{
					SetMaskValue(32L, 32L, showmode);
				}
				else
				{
					SetMaskValue(32L, 0L, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_DHWTemp.Checked)
				{
					SetMaskValue(64L, 64L, showmode);
				}
				else
				{
					SetMaskValue(64L, 0L, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_HeatingCurve.Checked)
				{
					SetMaskValue(128L, 128L, showmode);
				}
				else
				{
					SetMaskValue(128L, 0L, showmode);
				}
			}
		}

		/// <summary>
		/// Remote0 to Remote3 take bits 8 to 11, so all twelve boxes together cover 0x0FFF of
		/// showmode.
		/// </summary>
		private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Remote0.Checked)
				{
					SetMaskValue(256L, 256L, showmode);
				}
				else
				{
					SetMaskValue(256L, 0L, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Remote1.Checked)
				{
					SetMaskValue(512L, 512L, showmode);
				}
				else
				{
					SetMaskValue(512L, 0L, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Remote2.Checked)
				{
					SetMaskValue(1024L, 1024L, showmode);
				}
				else
				{
					SetMaskValue(1024L, 0L, showmode);
				}
			}
		}

		/// <summary>
		/// Remote3 drives bit 11 (2048), the highest bit used by the show-mode boxes.
		/// </summary>
		private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Remote3.Checked)
				{
					SetMaskValue(2048L, 2048L, showmode);
				}
				else
				{
					SetMaskValue(2048L, 0L, showmode);
				}
			}
		}
	}
}
