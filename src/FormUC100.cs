/*
 * Takes temperature values typed by an operator into text boxes, checks that each is in range, and
 * passes accepted values, scaled to hundredths, to a numbered slot through SetMaskValue. Each box
 * has an Enter handler that saves its current text and a Return-key handler that parses, checks
 * and writes; most boxes also have a Leave handler that does the same check and write when focus
 * moves away. A write runs under a lock on the form and then records the text as the new fallback.
 * A value that is out of range or cannot be parsed shows a message box and puts the saved text
 * back. The setpoint boxes share one fallback field, lastvalue, while each relative-correction box
 * keeps its own; ushortvalue is scratch space that is written only while the lock is held.
 */
using System;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	public partial class FormUC100 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Saves the text shown when focus arrives so that a rejected entry can be put back.
		/// Several boxes share lastvalue, so it must be refreshed on every Enter; otherwise a
		/// rejected entry here would fall back to text from a different box.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the day heating setpoint only on Return, and lets every other key through
		/// untouched. Anything thrown inside, such as the FormatException from empty or non-numeric
		/// text, goes to the catch below, which reports the error and restores the saved text.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
					{
						// Locking the form instance serialises this write and the shared
						// ushortvalue field with any other code that locks the same form. The
						// finally releases the lock even if SetMaskValue throws, and the outer
						// catch then reports the error.
						System.Threading.Monitor.Enter(this);
						try
						{
						// The setpoint is sent in hundredths of a degree, for example 21.5 becomes
						// 2150. A negative product is sent as its 16-bit two's complement.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
						// The conversion above rounds to the nearest integer (halves go to the
						// even neighbour), so 21.456 gives 2146. The range check keeps the product
						// between -20000 and 19999, inside Int16, so Convert.ToInt16 cannot
						// overflow here. Slot 14 receives the day heating setpoint, passed with an
						// all-ones 16-bit mask.
						SetMaskValue(0xffff, ushortvalue, 14);
						// The fallback is updated only after the write returns, so a write that
						// throws leaves the previous accepted text to restore.
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						// The message box is modal, so the restore below runs only after the
						// operator closes it.
						string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						// Putting lastvalue back, rather than clearing the box, leaves the text
						// that was there on focus or after the last accepted write. Leave later
						// checks this restored text again and sends it.
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// Uses the same report-and-restore as a range failure, both for parse errors and
				// for anything thrown by SetMaskValue.
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs when focus moves away and does the same check and write as the Return path, without
		/// the key test. A value already committed with Return is therefore sent a second time when
		/// the box is left.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
					// This is the same slot 14 that the Return path writes, so both paths store
					// the same result for the same text.
					SetMaskValue(0xffff, ushortvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The cooling setpoints follow the same pattern. Day cooling goes to slot 17, after the
		/// three heating slots 14 to 16.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Uses the same check and scaling as day heating: 23.4 becomes 2340, and -3 becomes -300,
		/// which is sent as 65236.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for day cooling; it writes slot 17 again with the same encoding.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
					SetMaskValue(0xffff, ushortvalue, 17);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Night heating uses slot 15. Its Enter overwrites the shared lastvalue, so a rejected
		/// night entry falls back to night text and not to a day value.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Uses the same Return-key flow, range and signed hundredths encoding as the other
		/// setpoints, writing slot 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}

			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for night heating; it checks and writes slot 15 again.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
					SetMaskValue(0xffff, ushortvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Depression heating uses slot 16, the last of the heating group 14 to 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Uses the same Return-key flow for depression heating, writing slot 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for depression heating; an entry already committed with Return is sent
		/// again to slot 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
					SetMaskValue(0xffff, ushortvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Night cooling uses slot 18, between day cooling (17) and depression cooling (19).
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Uses the same Return-key flow for night cooling: 7.25 becomes 725 before it is written.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 18);
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for night cooling, writing slot 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
					SetMaskValue(0xffff, ushortvalue, 18);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Depression cooling uses slot 19, the last of the cooling group 17 to 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Uses the same Return-key flow for depression cooling, writing slot 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 19);
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for depression cooling; it sends the checked value to slot 19 again.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
					SetMaskValue(0xffff, ushortvalue, 19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The minimum relative correction has its own fallback field, so its restore does not
		/// depend on the setpoint boxes that share lastvalue.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Accepts only corrections that are zero or negative, and sends their magnitude as an
		/// unsigned value instead of a two's complement encoding.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts -200 < v <= 0. For v = 0.5 both tests fail, and for v = -200
					// both pass, so only values in between make exactly one test true.
					if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						// Multiplying by -100 flips the sign, so -1.5 is sent as 150 and 0 as 0.
						// The range check keeps the product between 0 and just under 20000, so
						// Convert.ToUInt16 rounds it without overflowing.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
						// Slot 32 receives the correction magnitude.
						SetMaskValue(0xffff, ushortvalue, 32);
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// This box has a different message, matching its narrower range.
						string message = "Only number (-199,99 -> 0)"; string caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> 0)"; string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				// Restores valueminreltempcorr, which holds the text saved on Enter or after the
				// last successful write.
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Leave counterpart for the minimum correction; it uses the same sign flip and writes slot
		/// 32 again.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
					SetMaskValue(0xffff, ushortvalue, 32);
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> 0)"; string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (-199,99 -> 0)"; string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// The maximum relative correction also keeps its own fallback field, separate from
		/// lastvalue and from the minimum correction.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Accepts only corrections that are zero or positive, scaled to hundredths and sent
		/// unsigned.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts -0.01 < v <= 199.99. A small negative entry such as -0.008
					// passes, becomes -0.8, and makes Convert.ToUInt16 throw OverflowException, so
					// it ends in the catch with the message and the restore. An entry of -0.004
					// becomes -0.4 and is sent as 0.
					if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						// Convert.ToUInt16 rounds halves to the even neighbour, so 0.125 gives 12
						// rather than 13, and 5.5 gives 550.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
						// Slot 33 receives the correction.
						SetMaskValue(0xffff, ushortvalue, 33);
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0 -> 199,99)"; string caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception ex)
			{
				// Handles parse failures and overflows from the conversion above, and puts back
				// the saved maximum correction.
				string message = "Only number (0 -> 199,99)"; string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Leave counterpart for the maximum correction; it checks again and writes slot 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
					SetMaskValue(0xffff, ushortvalue, 33);
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 199,99)"; string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 199,99)"; string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// This box uses the shared lastvalue, like the setpoint boxes, so its fallback is the text
		/// it showed when it gained focus.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// Commits on Return with the same signed hundredths encoding as the setpoints, writing
		/// slot 34.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range rule is -200 < v <= 199.99; a negative value is sent as its 16-bit
					// two's complement.
					if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						// -12.5 becomes -1250, which is then sent as the unsigned value 64286.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						// Reached for values at or below -200 or above 199.99. Afterwards the text
						// goes back to the value saved on Enter.
						string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// Handles parse errors and exceptions from SetMaskValue in the same way: the error
				// is reported and the text is restored from lastvalue.
				string message = "Only number (-199,99 -> +199,99)"; string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
	}
}
