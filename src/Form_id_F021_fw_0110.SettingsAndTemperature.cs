/*
 * Validates and writes controller settings and temperature setpoints typed into text boxes. Each
 * box has three handlers: Enter copies its text into the shared lastvalue field, KeyDown acts only
 * on Return, and Leave repeats the same check and write. Accepted text becomes a raw number: it is
 * shifted into the high byte, scaled to hundredths or kept whole. That number goes to SetMaskValue
 * with a bit mask and a register number while a lock on the form is held. Refused or unparseable
 * text shows a message box and puts back lastvalue, so each box depends on its own Enter having
 * run first.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class Form_id_F021_fw_0110 : Form
	{
		/// <summary>
		/// Saves the current text when the box gets focus, so an invalid entry can be put back. All
		/// boxes share this one field, so it only holds the value of the box entered most recently.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
		/// <summary>
		/// Return applies the value right away. Leave applies it again when focus moves, so one
		/// edit can be written twice.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			// Every step below sits inside this try. Text that is not a number, a conversion that
			// throws and a failing SetMaskValue call all end in the catch, which reports each of
			// them with the same range message.
			try
			{
				// Other keys fall through untouched, so text typed without pressing Return is
				// checked only when focus leaves the box.
				if (e.KeyCode == Keys.Return)
				{
					// The XOR of the two tests is true only when the value is above 0 and at most
					// 255, so this branch runs for anything outside that interval.
					if ( ! (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
					{
						// Worked case: for 300 both tests are false, so the XOR is false and this
						// branch runs. For 0 both tests are true, so the XOR is again false and 0
						// is refused as well.
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						// The restored text is whichever came later: the text saved by Enter or
						// the text stored by the last accepted write.
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
					else
					{
						// The lock is taken on the form instance, so this conversion and write run
						// one at a time with any other code that locks the same form.
						Monitor.Enter(this);
						// The whole value is shifted into the high byte, for example 30 becomes 30
						// << 8 = 7680 (0x1E00), to match the 65280 (0xFF00) mask passed to
						// SetMaskValue for register 41.
						ushort paramrawvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						// Because of the mask, only the high byte of register 41 is written.
						SetMaskValue(65280L, paramrawvalue, 41);
                        // lastvalue is updated only after a successful write, so a later invalid
                        // entry restores this accepted text.
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		/// <summary>
		/// Same check and write as the Return handler, run when focus leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			// Nothing here compares the text with lastvalue, so leaving the box without changing
			// it still sends the unchanged value to SetMaskValue.
			try
			{
				if ( ! (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					// Convert.ToInt64 rounds before the shift. So 0.4 passes the range check
					// because it is above 0, yet it becomes 0 and 0 is written. 254.6 rounds to
					// 255 and gives 65280 (0xFF00), the largest value the mask allows.
					ushort paramrawvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(65280L, paramrawvalue, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}
		/// <summary>
		/// Same layout as the return-time handlers, but with an inclusive range, a scale of 100
		/// instead of a shift, and register 38.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Unlike the XOR checks, this accepts both ends, 0 and 2.55.
					if ( ! (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0))
					{
						// Worked case: 2.56 fails the upper test and -0.01 fails the lower one, so
						// either value lands here.
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						// The value is scaled to hundredths, so 2.5 becomes 250. This fits the
						// low-byte mask 255 used for register 38. Convert.ToInt64 rounds the
						// product to the nearest integer, not toward zero.
						ushort paramrawvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
						// Only the low byte of register 38 is written. Register 41 and register 28
						// use the high byte, so a byte of the same word can be shared with another
						// field.
						SetMaskValue(255L, paramrawvalue, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				// When Return refused a value, the text was already put back, so this check then
				// runs on the restored text and writes it if it is in range.
				if ( ! (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					// Convert.ToInt64 rounds halves to the even neighbour, so 0.125 gives 12.5 and
					// then 12, not 13. 2.55 times 100 may not be exactly 255 in double arithmetic,
					// but rounding still yields 255, which fits the 255 mask.
					ushort paramrawvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
					SetMaskValue(255L, paramrawvalue, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		/// <summary>
		/// Range and scaling match the day, night, setback and cooling setpoints below, but the raw
		/// value goes to register 36.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// This check accepts values above -200 and up to 199.99.
					if ( ! (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
					{
						// Worked case: -200 makes both tests true and 200 makes both false, so
						// each XOR is false and the value is refused. -199.995 is above -200 and
						// passes.
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
					else
					{
						// The lock covers only the conversion, the write and the lastvalue update,
						// not the range check above.
						Monitor.Enter(this);
						// The value is stored as signed hundredths, for example -12.5 becomes
						// -1250. The 65535 mask then keeps the low 16 bits of that value for
						// register 36.
						long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
						// The accepted range gives raw values from about -20000 to 19999, inside a
						// signed 16-bit word. For example, the low 16 bits of -1250 are 0xFB1E
						// (64286).
						SetMaskValue(65535L, paramrawvalue, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if ( ! (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					// Unlike the byte-sized fields, paramrawvalue is a long here and is not cast
					// to ushort, so a negative correction reaches SetMaskValue with its sign.
					long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
					SetMaskValue(65535L, paramrawvalue, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}
		/// <summary>
		/// Number of slave is range-checked as a double but converted with an integer parse, and
		/// its lock is released in a finally block.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Both ends are accepted here. The number is parsed as a double only for the
					// range test.
					if ( ! (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0))
					{
						// Worked case: 256 fails the upper test and -1 fails the lower one, so
						// both are refused, while 0 and 255 pass.
						DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						// The finally releases the lock even when the integer parse or
						// SetMaskValue throws. It runs before the outer catch shows its message
						// and restores the text.
						try
						{
						// Parsing with Convert.ToInt64 directly from the text means a fraction
						// like "12.5" passes the range test but throws here. The catch block then
						// restores the previous text.
						ushort paramrawvalue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
						// The slave number goes into the high byte of register 28, for example 5
						// becomes 0x0500.
						SetMaskValue(65280L, paramrawvalue, 28);
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
		private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
		{
			try
			{
				if ( ! (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					try
					{
					ushort paramrawvalue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					SetMaskValue(65280L, paramrawvalue, 28);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
		/// <summary>
		/// Unlike the fixed-range boxes, the limits here come from valueminreltempcorr and
		/// valuemaxreltempcorr, parsed again on every check.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The bounds come from valueminreltempcorr and valuemaxreltempcorr. With min
					// <= max, the XOR is true only for min <= value <= max, so both ends are
					// allowed.
					if ( ! (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
					{
						// The message is built from the same bound strings used in the test, so it
						// always shows the range that was actually checked.
						DialogResult dialogResult = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
						// Worked case with min "-5" and max "5": -5 and 5 pass. -6 makes both
						// tests true and 6 makes both false, so each of them lands here.
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						// The correction is sent as signed hundredths into register 11, for
						// example 1.5 becomes 150.
						long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
						SetMaskValue(65535L, paramrawvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				// A bound string that does not parse also throws in the check above. Every entry
				// then ends here, and nothing is written until both bounds parse.
				DialogResult dialogResult = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				// The limits are read again when focus leaves, so a change to the bound strings
				// between Return and Leave can refuse a value that Return accepted.
				if ( ! (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
					SetMaskValue(65535L, paramrawvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}
		/// <summary>
		/// The day, night, setback and day cooling setpoints share this range, scaling and full
		/// 16-bit mask. They differ only in their text box and in their register: 14, 15, 16 and
		/// 17.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The day heating setpoint is accepted above -200 and up to 199.99. Values are
					// parsed with the current culture, so the decimal separator follows the system
					// settings.
					if ( ! (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
					{
						// Worked case: 21.5 passes. 250 fails the upper test, and -250 makes both
						// tests true; either way the XOR is false.
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						// Here 21.5 becomes 2150, written in full 16 bits to register 14.
						long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
						SetMaskValue(65535L, paramrawvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ( ! (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, paramrawvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same bounds as the day setpoint: a value of exactly -200 is refused and
					// 199.99 is accepted.
					if ( ! (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
						// The night heating setpoint uses register 15 with the same hundredths
						// scaling.
						SetMaskValue(65535L, paramrawvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ( ! (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					// Convert.ToInt64 rounds the scaled value, so 18.004 becomes about 1800.4 and
					// is written as 1800.
					long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, paramrawvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
        }

        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                        // The setback heating setpoint uses register 16.
                        SetMaskValue(65535L, paramrawvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception)
            {
                // Text that fails to parse ends here, and the setback box gets back the text saved
                // when it was entered or last written.
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                    SetMaskValue(65535L, paramrawvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                        // The day cooling setpoint uses register 17.
                        SetMaskValue(65535L, paramrawvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, paramrawvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text for restoring, like the other Enter handlers.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
    }
}
