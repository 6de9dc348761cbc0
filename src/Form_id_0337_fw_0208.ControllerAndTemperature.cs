/*
 * Turns text typed into controller-setting and temperature boxes into register writes through
 * SetMaskValue and SetValue, and toggles one register bit from a radio button. Most boxes follow
 * the same cycle: an Enter handler saves the current text in lastvalue, then a KeyDown handler (on
 * Return) and a Leave handler parse the text, check its range, scale it, and write it to a fixed
 * register number. After a successful write, the accepted text goes into lastvalue. Rejected or
 * unparseable input shows a message box and puts lastvalue back into the box. Since lastvalue is
 * one field shared by all boxes, it holds the right text only for the box that most recently
 * raised Enter, and the text handlers make their writes while holding the monitor on this form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio {
	public partial class Form_id_0337_fw_0208 : Form {
		/// <summary>
		/// Gates the radio button handler: while false, changing the check state alters only the
		/// control and nothing is written.
		/// </summary>
		bool			allowwrite;
		/// <summary>
		/// Text of the box most recently entered or accepted; restored into a box whose input is
		/// rejected. One field serves every box.
		/// </summary>
		string			lastvalue;
		string			valueminreltempcorr;
		/// <summary>
		/// Upper bound for the same correction check, also kept as text and parsed each time it is
		/// used.
		/// </summary>
		string			valuemaxreltempcorr;
		/// <summary>
		/// Scratch for the unsigned 16-bit word that the heating temperature handlers pass to
		/// SetMaskValue.
		/// </summary>
		ushort			ushortvalue;
		/// <summary>
		/// Scratch for the signed hundredths that the correction handlers pass to SetValue.
		/// </summary>
		short			shortvalue;

		private TextBox Tb_Temperature_SetDayHeatingTemp;


		private TextBox Tb_Temperature_SetTempCorrection;
		private TextBox Tb_Temperature_SetDepressionHeatingTemp;
		private TextBox Tb_Temperature_SetNightHeatingTemp;
		private TextBox Tb_Temperature_MinRelativeTempCorrection;
		private TextBox Tb_ControllerSettings_SuperLongPushTime;
		private TextBox Tb_ControllerSettings_TimeSchedStep;
		private TextBox Tb_ControllerSettings_EditReturnTime;
		private TextBox Tb_ControllerSettings_TemperatureStep;
		private TextBox Tb_ControllerSettings_TempSensorCorr;
		private TextBox Tb_ControllerSettings_OutTempSensorCorr;
		private RadioButton Rb_ControllerSettings_DIFunction_Window;


		void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0) {
						Monitor.Enter(this);

						// Convert.ToInt64 rounds to the nearest whole number, with ties going to
						// even, and the shift moves the result into the high byte. Register 38 is
						// shared with the temperature step, and mask 65280 leaves its low byte
						// untouched. For example, 10 becomes 10 << 8 = 2560.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						SetMaskValue(65280, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		/// <summary>
		/// Same check and write as the Return handler, run when focus leaves the box, so pressing
		/// Return and then leaving sends the value twice.
		/// </summary>
		void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e) {
			try {
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0) {
					Monitor.Enter(this);

					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(65280, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e) {
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
		void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					// The XOR is true only for values above 0 and up to 255: 0 gives true ^ true =
					// false and is rejected, 256 gives false ^ false = false, and 12 gives true ^
					// false = true.
					if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)) {
						Monitor.Enter(this);

						// Goes into the high byte of register 41 under mask 65280, leaving that
						// register's low byte as it is; 12 becomes 12 << 8 = 3072.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						SetMaskValue(65280, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss version of the Return handler above, with the same accepted range and
		/// register.
		/// </summary>
		void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e) {
			try {
				if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)) {
					Monitor.Enter(this);

					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(65280, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e) {
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}
		void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					// Accepts 0 to 2.55 inclusive, the values whose hundredths fit in one byte.
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0) {
						Monitor.Enter(this);

						// Scaled to hundredths and rounded, so 1.5 becomes 150. Rounding rather
						// than truncating keeps a product that lands a little below a whole number
						// in double arithmetic on that number. Mask 255 writes only the low byte
						// of register 38, beside the time schedule step in the high byte.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
						SetMaskValue(255, value, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss version of the Return handler above, writing the same low byte of register
		/// 38.
		/// </summary>
		void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e) {
			try {
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0) {
					Monitor.Enter(this);

					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
					SetMaskValue(255, value, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e) {
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					// The XOR accepts values above -200 and up to 199.99; -200 itself gives true ^
					// true = false and is rejected.
					if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)) {
						Monitor.Enter(this);

						// Signed hundredths: -1.25 becomes -125 and 199.99 becomes 19999, both
						// within Int16. SetValue takes the whole short for register 36, with no
						// mask.
						shortvalue = (short)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
						SetValue(shortvalue, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss counterpart, with the same range and register 36.
		/// </summary>
		void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e) {
			try {
				if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)) {
					Monitor.Enter(this);

					shortvalue = (short)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
					SetValue(shortvalue, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e) {
			lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
		}
		/// <summary>
		/// Same range and scaling as the inside sensor correction, but the value goes to register
		/// 37.
		/// </summary>
		void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					if ((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)) {
						Monitor.Enter(this);

						shortvalue = (short)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100));
						SetValue(shortvalue, 37);
						lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
						Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
					Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss counterpart, writing register 37.
		/// </summary>
		void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e) {
			try {
				if ((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)) {
					Monitor.Enter(this);

					shortvalue = (short)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100));
					SetValue(shortvalue, 37);
					lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
					Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
					Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}
		}
		/// <summary>
		/// Sets or clears the 4096 bit (bit 12) of register 25 through its mask, leaving the
		/// register's other bits unchanged.
		/// </summary>
		void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Rb_ControllerSettings_DIFunction_Window.Checked == true) {
					SetMaskValue(4096, 4096, 25);
				} else {
					SetMaskValue(4096, 0, 25);
				}
			}
		}

		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e) {
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
		void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					// Both bounds are parsed from the string fields on each check. If either bound
					// does not parse, the exception is caught and the message shows the raw bound
					// strings.
					if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) && Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr) ) {
						Monitor.Enter(this);

						// Scaled to signed hundredths and written whole with SetValue to register
						// 11; 0.5 becomes 50.
						shortvalue = (short)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));
						SetValue(shortvalue, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss counterpart, using the same string bounds and register 11.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e) {
			try {
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) && Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr) ) {
					Monitor.Enter(this);

					shortvalue = (short)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));
					SetValue(shortvalue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e) {
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}
		/// <summary>
		/// Day heating temperature on Return, using the same above -200, up to 199.99 test as the
		/// sensor corrections, so the hundredths always fit in Int16 before the unsigned cast.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)) {
						Monitor.Enter(this);

						// Stored as hundredths over the whole of register 14 (mask 65535). For
						// example, 21.5 becomes 2150; a negative result is stored in two's
						// complement.
						ushortvalue = unchecked((ushort)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100)));
						SetMaskValue(65535, ushortvalue, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss counterpart, writing the whole of register 14.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e) {
			try {
				if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)) {
					Monitor.Enter(this);

					ushortvalue = unchecked((ushort)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100)));
					SetMaskValue(65535, ushortvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e) {
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}
		void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)) {
						Monitor.Enter(this);

						// Same encoding as the day value, but in register 15; -5 becomes -500 and
						// is stored as 65036.
						ushortvalue = unchecked((ushort)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100)));
						SetMaskValue(65535, ushortvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss counterpart, writing the whole of register 15.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e) {
			try {
				if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)) {
					Monitor.Enter(this);

					ushortvalue = unchecked((ushort)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100)));
					SetMaskValue(65535, ushortvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text before editing so a rejected entry can be put back.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e) {
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}
		void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)) {
						Monitor.Enter(this);

						ushortvalue = unchecked((ushort)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100)));
						// Register 16 takes the same full-word hundredths encoding; 16.25 becomes
						// 1625.
						SetMaskValue(65535, ushortvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss counterpart, writing the whole of register 16.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e) {
			try {
				if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)) {
					Monitor.Enter(this);

					ushortvalue = unchecked((ushort)(Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100)));
					SetMaskValue(65535, ushortvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)  {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Sets the lower bound used by the temperature correction check to whatever this box holds
		/// when it gains focus. Until this runs, the check uses the field's earlier contents.
		/// </summary>
		void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e) {
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}
	}
}
