/*
 * Validates numbers typed into a set of text boxes, scales or packs them into integers and passes
 * them to SetValue or SetMaskValue together with a target field chosen per box, such as
 * maxremote0, decplaces3 or step2. A box commits either when Return is pressed or when focus
 * leaves it. The Leave handlers repeat the same check and write, so a value confirmed with Return
 * is sent again once focus moves on. Each Enter handler copies its box's text into the one shared
 * lastvalue field, and rejected or unparsable input shows a message box and usually puts that text
 * back. Every write runs while holding the form's own monitor.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class FormUI09x : Form
	{
		/// <summary>
		/// Commits Tb_Rem0_Max on Return: the text must parse as a number above -200 and at most
		/// 199.99, and it is sent to maxremote0 as hundredths. Other keys are ignored.
		/// </summary>
		private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when exactly one comparison holds. For 50 the first is
					// true and the second false, so it passes. For 250 both are false and for -250
					// both are true, so both are rejected.
					if (System.Convert.ToDouble(this.Tb_Rem0_Max.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem0_Max.Text) <= -200.0)
					{
						// Monitor.Enter sits before the try so that Exit in finally runs only once
						// the lock is held. Any other code that locks on this form waits until the
						// write and the lastvalue update finish.
						Monitor.Enter(this);
						try
						{
						// Scales to hundredths. Convert.ToInt64 rounds to the nearest whole
						// number, with halves going to even, so 12.34 becomes 1234 and -3.5
						// becomes -350.
						long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_Max.Text) * 100.0);
						this.SetValue(value, this.maxremote0);
						// Only an accepted value becomes the new restore point for this box.
						this.lastvalue = this.Tb_Rem0_Max.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						// An out-of-range number puts back the text saved in lastvalue, and
						// nothing is sent.
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Rem0_Max.Text = this.lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Rem0_Max.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Runs the same check, scaling and write as the Return handler whenever focus leaves the
		/// box, so a value typed without pressing Return is still committed or reverted.
		/// </summary>
		private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem0_Max.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem0_Max.Text) <= -200.0)
				{
					Monitor.Enter(this);
					try
					{
					long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_Max.Text) * 100.0);
					this.SetValue(value, this.maxremote0);
					this.lastvalue = this.Tb_Rem0_Max.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Rem0_Max.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Rem0_Max.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Captures the text on focus as the value to restore if an entry is rejected. lastvalue is
		/// one field shared by every box here, so it holds this box's text only until another box's
		/// Enter handler overwrites it.
		/// </summary>
		private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem0_ShowPlace.Text;
		}
		/// <summary>
		/// Commits channel 0's show-place count on Return. Unlike the XOR checks, this range uses
		/// &amp;&amp; and includes both ends, so 0, 2 and fractions between them pass.
		/// </summary>
		private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The value must lie between 0 and 2. The value is then cut down to a
					// short, so a fraction such as 1.6 is rounded to 2 before it is stored.
					if (System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) >= 0.0)
					{
						Monitor.Enter(this);
						try
						{
						short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
						// The companion SetPlace box is read without its own range check. If its
						// text is not a number, the catch below reverts this box, not that one.
						short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
						// Packs both counts into one word, with set places in the high byte and
						// show places in the low byte: set 2 and show 1 give (2 << 8) + 1 = 513.
						// Convert.ToInt16 is checked, so a companion value of 128 or more (128 <<
						// 8 = 32768) overflows and ends in the catch.
						long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
						// Both place boxes of channel 0 write the same decplaces3 target, so
						// editing either one resends the whole pair.
						this.SetValue(value, this.decplaces3);
						this.lastvalue = this.Tb_Rem0_ShowPlace.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave counterpart of the ShowPlace Return handler, with the same check, packing
		/// and target.
		/// </summary>
		private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) >= 0.0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
					short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
					long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
					this.SetValue(value, this.decplaces3);
					this.lastvalue = this.Tb_Rem0_ShowPlace.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the SetPlace text as the restore point for a rejected entry.
		/// </summary>
		private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem0_SetPlace.Text;
		}
		/// <summary>
		/// Commits channel 0's set-place count. It packs exactly as the ShowPlace handlers do,
		/// still reading ShowPlace for the low byte, but it validates and reverts this box.
		/// </summary>
		private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) >= 0.0)
					{
						Monitor.Enter(this);
						try
						{
						// Here ShowPlace is the unchecked companion, so unparsable text in it
						// reverts SetPlace through the catch.
						short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
						short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
						long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
						this.SetValue(value, this.decplaces3);
						this.lastvalue = this.Tb_Rem0_SetPlace.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.Tb_Rem0_SetPlace.Text = this.lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem0_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave version of the SetPlace commit, writing decplaces3 in the same packed
		/// layout.
		/// </summary>
		private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) >= 0.0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
					short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
					long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
					this.SetValue(value, this.decplaces3);
					this.lastvalue = this.Tb_Rem0_SetPlace.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					this.Tb_Rem0_SetPlace.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem0_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the channel 1 value text as its restore point.
		/// </summary>
		private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem1_Value.Text;
		}
		/// <summary>
		/// Commits channel 1's value on Return. It uses the same range, above -200 up to 199.99,
		/// and the same hundredths scaling as the limit boxes.
		/// </summary>
		private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (System.Convert.ToDouble(this.Tb_Rem1_Value.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem1_Value.Text) <= -200.0)
					{
						Monitor.Enter(this);
						try
						{
						long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Value.Text) * 100.0);
						// Writes to the register selected by remote1, as the Leave handler does.
						this.SetValue(value, this.remote1);
						this.lastvalue = this.Tb_Rem1_Value.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Rem1_Value.Text = this.lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Rem1_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Repeats the Value commit when focus leaves. After a Return commit, this sends the same
		/// number again.
		/// </summary>
		private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_Value.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem1_Value.Text) <= -200.0)
				{
					Monitor.Enter(this);
					try
					{
					long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Value.Text) * 100.0);
					this.SetValue(value, this.remote1);
					this.lastvalue = this.Tb_Rem1_Value.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Rem1_Value.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Rem1_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the Step text. Only the Leave handler's rejection path restores it.
		/// </summary>
		private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem1_Step.Text;
		}
		/// <summary>
		/// Commits the step on Return. A successful entry does not update lastvalue, and a rejected
		/// entry only shows the message and keeps its text. The Leave handler later checks the same
		/// text again and reverts it if needed.
		/// </summary>
		private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Exactly one comparison must hold, so values above 0 up to 2.55 pass. 0 and
					// negatives make both comparisons true and are rejected, and 3 makes both
					// false.
					if (System.Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 2.55 ^ System.Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 0.0)
					{
						Monitor.Enter(this);
						try
						{
						// Puts hundredths in the high byte: 1.25 gives 125, shifted to 32000
						// (0x7D00), and the maximum 2.55 gives 255 << 8 = 65280. A tiny entry such
						// as 0.004 passes the check but rounds to 0.
						ushort steptpl = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Step.Text) * 100.0) << 8);
						// The mask 65280 is 0xFF00, the same high byte that steptpl can occupy.
						this.SetMaskValue(65280L, steptpl, this.step2);
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
			}
		}
		/// <summary>
		/// Focus-leave commit of the step. Unlike the Return path, it records lastvalue on success
		/// and restores it on rejection.
		/// </summary>
		private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 2.55 ^ System.Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 0.0)
				{
					Monitor.Enter(this);
					try
					{
					ushort steptpl = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Step.Text) * 100.0) << 8);
					this.SetMaskValue(65280L, steptpl, this.step2);
					this.lastvalue = this.Tb_Rem1_Step.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
					this.Tb_Rem1_Step.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				this.Tb_Rem1_Step.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the Min text as the restore point for the Leave handler.
		/// </summary>
		private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem1_Min.Text;
		}
		/// <summary>
		/// Commits channel 1's lower limit on Return as hundredths into minremote1. Success leaves
		/// lastvalue unchanged, and a rejected entry stays in the box until the Leave handler
		/// checks it again.
		/// </summary>
		private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (System.Convert.ToDouble(this.Tb_Rem1_Min.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem1_Min.Text) <= -200.0)
					{
						Monitor.Enter(this);
						try
						{
						long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Min.Text) * 100.0);
						this.SetValue(value, this.minremote1);
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}
		/// <summary>
		/// Focus-leave commit of minremote1. It updates lastvalue on success and restores it on
		/// rejection.
		/// </summary>
		private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_Min.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem1_Min.Text) <= -200.0)
				{
					Monitor.Enter(this);
					try
					{
					long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Min.Text) * 100.0);
					this.SetValue(value, this.minremote1);
					this.lastvalue = this.Tb_Rem1_Min.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Rem1_Min.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Rem1_Min.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the Max text as the restore point for the Leave handler.
		/// </summary>
		private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem1_Max.Text;
		}
		/// <summary>
		/// Commits channel 1's upper limit on Return into maxremote1. As with Min, success does not
		/// touch lastvalue and rejected text is left in place.
		/// </summary>
		private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (System.Convert.ToDouble(this.Tb_Rem1_Max.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem1_Max.Text) <= -200.0)
					{
						Monitor.Enter(this);
						try
						{
						long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Max.Text) * 100.0);
						this.SetValue(value, this.maxremote1);
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}
		/// <summary>
		/// Focus-leave commit of maxremote1, with restore on rejection.
		/// </summary>
		private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_Max.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem1_Max.Text) <= -200.0)
				{
					Monitor.Enter(this);
					try
					{
					long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Max.Text) * 100.0);
					this.SetValue(value, this.maxremote1);
					this.lastvalue = this.Tb_Rem1_Max.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Rem1_Max.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Rem1_Max.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves channel 1's ShowPlace text as the restore point.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem1_ShowPlace.Text;
		}
		/// <summary>
		/// Channel 1 version of the place packing, writing decplaces4. For example, show 0 and set
		/// 1 give (1 &lt;&lt; 8) + 0 = 256.
		/// </summary>
		private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) >= 0.0)
					{
						Monitor.Enter(this);
						try
						{
						short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
						short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
						// The same checked Int16 conversion applies: a SetPlace value of 128 or
						// more overflows and reverts this box.
						long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
						this.SetValue(value, this.decplaces4);
						this.lastvalue = this.Tb_Rem1_ShowPlace.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave counterpart of the channel 1 ShowPlace commit.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) >= 0.0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
					short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
					long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
					this.SetValue(value, this.decplaces4);
					this.lastvalue = this.Tb_Rem1_ShowPlace.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves channel 1's SetPlace text as the restore point.
		/// </summary>
		private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem1_SetPlace.Text;
		}
		/// <summary>
		/// Commits channel 1's set places into decplaces4. On success it also resizes
		/// Tb_Rem1_Value.MaxLength to match the chosen count.
		/// </summary>
		private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) >= 0.0)
					{
						Monitor.Enter(this);
						try
						{
						short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
						short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
						long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
						this.SetValue(value, this.decplaces4);
						this.lastvalue = this.Tb_Rem1_SetPlace.Text;
						// The comparisons use the raw text, so an entry that passes the range
						// check but is written differently, such as "02" or "1.5", leaves
						// MaxLength as it was. Each place allows one more character: 0 gives 5, 1
						// gives 6 and 2 gives 7.
						if (this.Tb_Rem1_SetPlace.Text == "2")
						{
							this.Tb_Rem1_Value.MaxLength = 7;
						}
						else if (this.Tb_Rem1_SetPlace.Text == "1")
						{
							this.Tb_Rem1_Value.MaxLength = 6;
						}
						else if (this.Tb_Rem1_SetPlace.Text == "0")
						{
							this.Tb_Rem1_Value.MaxLength = 5;
						}
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.Tb_Rem1_SetPlace.Text = this.lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem1_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave commit of channel 1's set places. It writes decplaces4 but, unlike the
		/// Return path, does not change Tb_Rem1_Value.MaxLength.
		/// </summary>
		private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) <= 2.0 && System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) >= 0.0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
					short setPlaces = (short)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
					long value = (long)System.Convert.ToInt16(setPlaces << 8) + (long)System.Convert.ToInt16(showPlaces);
					this.SetValue(value, this.decplaces4);
					this.lastvalue = this.Tb_Rem1_SetPlace.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					this.Tb_Rem1_SetPlace.Text = this.lastvalue;
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.Tb_Rem1_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves channel 2's value text as its restore point.
		/// </summary>
		private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem2_Value.Text;
		}
		/// <summary>
		/// Commits channel 2's value on Return, with the same range and hundredths scaling as
		/// channel 1's value, and updates lastvalue on success.
		/// </summary>
		private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// For example, 199.99 passes, 200 fails because both comparisons are false,
					// and -200 fails because both are true.
					if (System.Convert.ToDouble(this.Tb_Rem2_Value.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Rem2_Value.Text) <= -200.0)
					{
						Monitor.Enter(this);
						try
						{
						// Sent to the remote2 target. For example, 0.07 becomes 7 after rounding.
						long value = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Value.Text) * 100.0);
						this.SetValue(value, this.remote2);
						this.lastvalue = this.Tb_Rem2_Value.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Rem2_Value.Text = this.lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Rem2_Value.Text = this.lastvalue;
			}
		}
	}
}
