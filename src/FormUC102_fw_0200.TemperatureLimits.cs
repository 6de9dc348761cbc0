/*
 * Validates what the user types into the temperature, input, edit-mode and clock controls and
 * turns it into integer words for SetMaskValue, each paired with a mask and a slot number.
 * Temperature boxes accept a decimal, check its range, scale it by 100 and send it on Return or on
 * leaving the box. Each Enter handler first stores the box text, so a rejected entry can be put
 * back. Combo boxes and check boxes each set or clear one bit in slot 25 or slot 44, but only
 * while allowwrite is true. TimeSynchronize packs the PC clock, or the typed date and time, into
 * BCD words for slots 48 to 51, with a pause after each write.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	public partial class FormUC102_fw_0200 : Form
	{
		/// <summary>
		/// Gate for every combo box and check box handler here: while it is false, selection and
		/// check changes send nothing, whether the user or code made them.
		/// </summary>
		private static bool allowwrite;

		/// <summary>
		/// Day-of-week number sent in the high byte of slot 49, Monday = 1 through Sunday = 7. It
		/// keeps its previous value when no day name matches.
		/// </summary>
		public int den;

		/// <summary>
		/// Holds the word last built by SetValueFromControl, already shifted into the high byte for
		/// "MSB".
		/// </summary>
		private ushort ushortvalue;

		/// <summary>
		/// Text of the min relative correction box, stored on Enter and on each accepted write, and
		/// put back when input is rejected.
		/// </summary>
		public string valueminreltempcorr;

		/// <summary>
		/// Same role as valueminreltempcorr, for the max relative correction box.
		/// </summary>
		public string valuemaxreltempcorr;

		/// <summary>
		/// Undo text shared by the depression cooling, min and max user settings boxes and by
		/// SetValueFromControl. Each box's Enter handler overwrites it, so a rejection restores the
		/// text stored by whichever box last set it.
		/// </summary>
		public string lastvalue;

		private TextBox Tb_Temperature_SetDepressionCoolingTemp;

		private TextBox Tb_Temperature_MaxRelativeTempCorrection;

		private TextBox Tb_Temperature_MaxUserSettingsTemp;

		private TextBox Tb_Temperature_MinRelativeTempCorrection;

		private TextBox Tb_Temperature_MinUserSettingsTemp;

		private Timer ReadingTimer;

		private TextBox TbSynchronizeSeconds;

		private TextBox TbSynchronizeMinute;

		private TextBox TbSynchronizeHour;

		private CheckBox ChbSynchronizePCTime;

		private ComboBox CbSynchronizeDay;

		private TextBox TbSynchronizeYear;

		private TextBox TbSynchronizeMonth;

		private TextBox TbSynchronizeDaynumber;

		private Button BtSynchronize;

		private ComboBox CbInputsDI1regulationDI1;

		private ComboBox CbInputsNormalStateDI2;

		private ComboBox CbInputsNormalStateDI1;

		private ComboBox CbInputsDI1regulationDI2;

		private CheckBox Chb_EditModes_TimeProgram;

		private CheckBox Chb_EditModes_TempCorrection;

		private CheckBox Chb_EditModes_PresenceMode;

		private CheckBox Chb_EditModes_DayTemp;

		private CheckBox Chb_EditModes_Time;

		private CheckBox Chb_EditModes_NightTemp;

		private CheckBox Chb_EditModes_CoolingDepressTemp;

		private CheckBox Chb_EditModes_DepressTemp;

		private CheckBox Chb_EditModes_CoolingNightTemp;

		private CheckBox Chb_EditModes_CoolingDayTemp;

		/// <summary>
		/// Reacts only to Return. Other keys pass through untouched, so the box can hold any text
		/// until Return or Leave checks it.
		/// </summary>
		private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Taken case by case, the first clause needs a value both above 199.99 and at
					// most -200, so only the second clause can pass: accepted values are above
					// -200 and at most 199.99. For example, 199.99 passes and 200 is rejected.
					if ((!(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200.0))
					{
						System.Threading.Monitor.Enter(this);
						// The value is scaled to hundredths and rounded by Convert.ToInt64, which
						// rounds halves to even. For example, 21.5 becomes 2150 and -5.25 becomes
						// -525.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
						// The full 16-bit mask 0xFFFF goes with slot 19, so the whole word is
						// replaced, not single bits.
						SetMaskValue(65535L, value, 19);
						// Recording the accepted text here means a later rejected entry restores
						// this value, not the text from before the edit.
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBox.Show(text, caption, buttons);
						// Puts back the text stored on Enter or by the last accepted write.
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check, scaling and write as the Return handler. A value confirmed with
		/// Return is therefore sent again when focus leaves the box.
		/// </summary>
		private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((!(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200.0))
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs when the box gains focus, so lastvalue holds the text from before editing.
		/// </summary>
		private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Accepts only zero or negative corrections and sends their magnitude to slot 32.
		/// </summary>
		private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// As in the other handlers, only the second clause can pass: accepted values
					// are above -200 and at most 0.
					if ((!(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200.0))
					{
						System.Threading.Monitor.Enter(this);
						// Multiplying by -100 turns the negative entry into a positive count of
						// hundredths. For example, -1.5 becomes 150.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
						SetMaskValue(65535L, value, 32);
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> 0)";
						string caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBox.Show(text, caption, buttons);
						// This box restores from its own field, valueminreltempcorr, not from the
						// shared lastvalue.
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Focus-loss twin of the Return handler, with the same range, sign flip and slot 32.
		/// </summary>
		private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((!(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200.0))
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
					SetMaskValue(65535L, value, 32);
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> 0)";
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Stores the text before editing, for restoring after a rejected entry.
		/// </summary>
		private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Accepts corrections from 0 to 199.99 and sends them to slot 33 in hundredths.
		/// </summary>
		private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Only the second clause can pass: 0 and 199.99 are both accepted, and -0.01
					// is rejected.
					if ((!(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0) || (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0.0))
					{
						System.Threading.Monitor.Enter(this);
						// For example, 3.25 becomes 325.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
						SetMaskValue(65535L, value, 33);
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 199,99)";
						string caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Repeats the Return-key logic when focus leaves the box, sending to slot 33 again.
		/// </summary>
		private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((!(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0) || (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0.0))
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
					SetMaskValue(65535L, value, 33);
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 199,99)";
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Stores the box text in valuemaxreltempcorr before editing.
		/// </summary>
		private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Same range and scaling as the depression cooling box, sent to slot 34, using the shared
		/// lastvalue for undo.
		/// </summary>
		private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((!(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.0))
					{
						System.Threading.Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
						// Slot 34 takes the whole 16-bit word. For example, 16 becomes 1600.
						SetMaskValue(65535L, value, 34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of the Return handler for slot 34.
		/// </summary>
		private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((!(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.0))
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 34);
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Overwrites the shared lastvalue with this box's text.
		/// </summary>
		private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// Same validation and scaling as slot 34, sent to slot 35.
		/// </summary>
		private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((!(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200.0))
					{
						System.Threading.Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
						SetMaskValue(65535L, value, 35);
						lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of the Return handler for slot 35.
		/// </summary>
		private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((!(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0) || (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200.0))
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 35);
					lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Overwrites the shared lastvalue with this box's text.
		/// </summary>
		private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
		}

		/// <summary>
		/// Drives bit 8 (mask 256) of slot 25: "Regulation enable" sets it and "Regulation disable"
		/// clears it.
		/// </summary>
		private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				// Matching is by exact item text. Any other text writes nothing.
				if (CbInputsDI1regulationDI1.Text == "Regulation enable")
				{
					SetMaskValue(256L, 256L, 25);
				}
				if (CbInputsDI1regulationDI1.Text == "Regulation disable")
				{
					SetMaskValue(256L, 0L, 25);
				}
			}
		}

		/// <summary>
		/// Same as the handler above, for bit 9 (mask 512) of slot 25.
		/// </summary>
		private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbInputsDI1regulationDI2.Text == "Regulation enable")
				{
					SetMaskValue(512L, 512L, 25);
				}
				if (CbInputsDI1regulationDI2.Text == "Regulation disable")
				{
					SetMaskValue(512L, 0L, 25);
				}
			}
		}

		/// <summary>
		/// Bit 10 (mask 1024) of slot 25. "Normally open" sets it and "Normally close" clears it.
		/// </summary>
		private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbInputsNormalStateDI1.Text == "Normally close")
				{
					SetMaskValue(1024L, 0L, 25);
				}
				if (CbInputsNormalStateDI1.Text == "Normally open")
				{
					SetMaskValue(1024L, 1024L, 25);
				}
			}
		}

		/// <summary>
		/// Same sense as the DI1 normal-state handler, for bit 11 (mask 2048) of slot 25.
		/// </summary>
		private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbInputsNormalStateDI2.Text == "Normally close")
				{
					SetMaskValue(2048L, 0L, 25);
				}
				if (CbInputsNormalStateDI2.Text == "Normally open")
				{
					SetMaskValue(2048L, 2048L, 25);
				}
			}
		}

		/// <summary>
		/// Each edit-mode check box owns one bit of slot 44: checked sets the bit, unchecked clears
		/// it. This one owns bit 0 (mask 1).
		/// </summary>
		private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TempCorrection.Checked)
				{
					SetMaskValue(1L, 1L, 44);
				}
				else
				{
					SetMaskValue(1L, 0L, 44);
				}
			}
		}

		/// <summary>
		/// Bit 1 (mask 2) of slot 44.
		/// </summary>
		private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_DayTemp.Checked)
			{
				SetMaskValue(2L, 2L, 44);
			}
			else
			{
				SetMaskValue(2L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 2 (mask 4) of slot 44.
		/// </summary>
		private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_NightTemp.Checked)
			{
				SetMaskValue(4L, 4L, 44);
			}
			else
			{
				SetMaskValue(4L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 3 (mask 8) of slot 44.
		/// </summary>
		private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_DepressTemp.Checked)
			{
				SetMaskValue(8L, 8L, 44);
			}
			else
			{
				SetMaskValue(8L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 4 (mask 16) of slot 44.
		/// </summary>
		private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_CoolingDayTemp.Checked)
			{
				SetMaskValue(16L, 16L, 44);
			}
			else
			{
				SetMaskValue(16L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 5 (mask 32) of slot 44.
		/// </summary>
		private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_CoolingNightTemp.Checked)
			{
				SetMaskValue(32L, 32L, 44);
			}
			else
			{
				SetMaskValue(32L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 6 (mask 64) of slot 44.
		/// </summary>
		private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_CoolingDepressTemp.Checked)
			{
				SetMaskValue(64L, 64L, 44);
			}
			else
			{
				SetMaskValue(64L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 7 (mask 128) of slot 44.
		/// </summary>
		private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_Time.Checked)
			{
				SetMaskValue(128L, 128L, 44);
			}
			else
			{
				SetMaskValue(128L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 8 (mask 256) of slot 44.
		/// </summary>
		private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_PresenceMode.Checked)
			{
				SetMaskValue(256L, 256L, 44);
			}
			else
			{
				SetMaskValue(256L, 0L, 44);
			}
		}

		/// <summary>
		/// Bit 10 (mask 1024) of slot 44. The handlers here do not use mask 512 in slot 44.
		/// </summary>
		private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (!allowwrite)
			{
				return;
			}
			if (Chb_EditModes_TimeProgram.Checked)
			{
				SetMaskValue(1024L, 1024L, 44);
			}
			else
			{
				SetMaskValue(1024L, 0L, 44);
			}
		}

		/// <summary>
		/// Checks a box value against min and max, then sends it as the high byte, the low byte or
		/// the whole word of slot reg - 1, chosen by pos.
		/// </summary>
		private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
		{
			try
			{
				double num = Convert.ToDouble(control.Text);
				// Both bounds are inclusive. The decimal is compared before rounding, so 2.5
				// passes a max of 2.
				if (num >= (double)min && num <= (double)max)
				{
					if (pos == "MSB")
					{
						// Rounds and moves the value into the high byte. For example, 5 becomes
						// 0x0500 under mask 0xFF00. The ushort cast keeps only the low 16 bits of
						// the shifted number.
						ushortvalue = (ushort)(Convert.ToInt64(num) << 8);
						// Callers pass a register number one higher than the slot SetMaskValue
						// receives.
						SetMaskValue(65280L, ushortvalue, reg - 1);
					}
					else if (pos == "LSB")
					{
						// Low byte under mask 0xFF. For example, 2.5 rounds to even and gives 2.
						ushortvalue = (ushort)Convert.ToInt64(num);
						SetMaskValue(255L, ushortvalue, reg - 1);
					}
					else
					{
						// Any pos other than "MSB" or "LSB" writes the whole 16-bit word.
						ushortvalue = (ushort)Convert.ToInt64(num);
						SetMaskValue(65535L, ushortvalue, reg - 1);
					}
					// Stores the accepted text in the shared lastvalue.
					lastvalue = control.Text;
				}
				else
				{
					// The message is built from the caller's bounds. For example, min 0 and max 59
					// give "Only number (0 -> 59)".
					string text = "Only number (" + min + " -> " + max + ")";
					string caption = "Only number (" + min + " -> " + max + ")";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, buttons);
					control.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				// Parse failures get the same message and restore as out-of-range values.
				string message = "Only number (" + min + " -> " + max + ")";
				string caption = "Only number (" + min + " -> " + max + ")";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, buttons);
				control.Text = lastvalue;
			}
		}

		/// <summary>
		/// Sends the date and time in four BCD-packed words, to slots 48, 49, 50 and 51. Each word
		/// goes after setting bit 0 of slot 2 and is followed by a pause.
		/// </summary>
		private void TimeSynchronize()
		{
			// Disables the button and the reading timer, so no new sync or timer tick starts while
			// the writes and sleeps run.
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;
			// Repaints at once, so the disabled button shows before the sleeps below block the
			// thread.
			Refresh();
			try
			{
			// Checked means the PC clock is used. Otherwise the values typed into the boxes are
			// used.
			if (ChbSynchronizePCTime.Checked)
			{
				// Compares DayOfWeek names to give Monday = 1 through Sunday = 7.
				if (DateTime.Now.DayOfWeek.ToString() == "Monday")
				{
					den = 1;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
				{
					den = 2;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
				{
					den = 3;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
				{
					den = 4;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
				{
					den = 5;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
				{
					den = 6;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
				{
					den = 7;
				}
				// Minutes and seconds are packed as MM:SS, taken one second ahead. For
				// example, 37 min 45 s gives 0x3746.
				DateTime next = DateTime.Now.AddSeconds(1);
				long val = (next.Minute / 10 << 12) + (next.Minute % 10 << 8) + (next.Second / 10 << 4) + (next.Second % 10);
				// Every word written to slots 48 to 51 is preceded by this set of bit 0 in slot 2.
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 48);
				// A 300 ms pause follows each write in the PC-time branch.
				System.Threading.Thread.Sleep(300);
				// Packs the day number in the high byte and the BCD hour in the low byte. For
				// example, Wednesday at 14 h gives (3 << 8) + 0x14 = 0x0314. DateTime.Now is read
				// again here, about 300 ms after the minutes and seconds.
				val = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 49);
				System.Threading.Thread.Sleep(300);
				// In the PC-time branch the year is taken from the PC clock. It is stored as two
				// BCD digits after 2000, so 2024 gives 0x24.
				val = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 51);
				System.Threading.Thread.Sleep(300);
				// Packs the BCD month in the high byte and the BCD day in the low byte. For
				// example, March 9 gives 0x0309. In this branch it is sent after the year.
				val = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 50);
				System.Threading.Thread.Sleep(300);
			}
			else
			{
				// Non-numeric or empty boxes make Convert.ToInt16 throw here, caught below.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				// Adding 1 to the seconds goes through TimeSpan, so 59 s rolls into the next
				// minute. For example, 12 min 59 s becomes 13:00, packed as 0x1300.
				long val = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 48);
				System.Threading.Thread.Sleep(300);
				// The minutes and seconds are already sent before the day name is read. Text
				// matching no day name leaves den unchanged.
				if (CbSynchronizeDay.Text == "Monday")
				{
					den = 1;
				}
				else if (CbSynchronizeDay.Text == "Tuesday")
				{
					den = 2;
				}
				else if (CbSynchronizeDay.Text == "Wednesday")
				{
					den = 3;
				}
				else if (CbSynchronizeDay.Text == "Thursday")
				{
					den = 4;
				}
				else if (CbSynchronizeDay.Text == "Friday")
				{
					den = 5;
				}
				else if (CbSynchronizeDay.Text == "Saturday")
				{
					den = 6;
				}
				else if (CbSynchronizeDay.Text == "Sunday")
				{
					den = 7;
				}
				// Packs the typed hour like the PC-time branch does. For example, Friday with hour
				// 7 gives 0x0507.
				val = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 49);
				// The typed-value branch pauses 500 ms after this write and after the later ones,
				// instead of 300 ms.
				System.Threading.Thread.Sleep(500);
				// For example, month 11 and day 30 give 0x1130. Unlike the PC-time branch, here
				// the month and day go before the year.
				val = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 50);
				System.Threading.Thread.Sleep(500);
				// The typed year minus 2000 is sent as two BCD digits. For example, 2031 gives
				// 0x31.
				val = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
				SetMaskValue(1L, 1L, 2);
				SetMaskValue(65535L, val, 51);
				System.Threading.Thread.Sleep(500);
			}
			}
			catch (FormatException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
				// The button and timer are turned back on also when a write above throws.
				BtSynchronize.Enabled = true;
				ReadingTimer.Enabled = true;
			}
		}
	}
}
