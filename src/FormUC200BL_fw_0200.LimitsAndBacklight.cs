/*
 * Turns operator edits on this form into writes through SetMaskValue: temperature limit boxes,
 * digital input and edit-mode options, backlight settings, and a clock synchronization routine.
 * Temperature boxes are parsed, range-checked, scaled to hundredths and written under the full
 * 0xffff mask. Combo boxes and check boxes set or clear single bits at indexes 25, 44 and 142, and
 * only while allowwrite is true. Each text box saves its text on Enter, into the shared lastvalue
 * or its own field, and a rejected entry is restored from that text, so Enter must run before
 * Return or Leave for the restore to be right. TimeSynchronize packs the time and date as BCD into
 * indexes 48 to 51, pausing between writes while the reading timer is stopped.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	public partial class FormUC200BL_fw_0200 : Form
	{
		# region Textbox SetDepressionCoolingTemp
		
		/// <summary>
		/// Validates and writes the depression cooling temperature when Return is pressed; other
		/// keys pass through. Leave below repeats the same check and write, so pressing Return and
		/// then leaving the box writes the value twice.
		/// </summary>
		private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts only values above -200 and at most 199.99: 150 gives true ^
					// false, while -250 gives true ^ true and 250 gives false ^ false, so both of
					// those go to the message.
					if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
					{
						// Holds the lock on this form object across the write and the update of
						// lastvalue.
						Monitor.Enter(this);
						// Scales to hundredths. Convert.ToInt64 rounds to nearest with ties to
						// even, so 21.5 becomes 2150 and -12.34 becomes -1234.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
						// Writes the scaled number to index 19 under the whole-word mask.
						SetMaskValue(0xffff, value, 19);
						// Makes the accepted text the one restored on a later rejection.
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						// Puts back the text saved on Enter or by the last accepted write.
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Runs the same check, scaling and write as the Return path when focus leaves the box, so
		/// a value typed without pressing Return is still sent.
		/// </summary>
		private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
					SetMaskValue(0xffff, value, 19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the current text into lastvalue, which several boxes share, so a rejection here
		/// restores what this box showed on entry rather than another box's text.
		/// </summary>
		private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}
		#endregion
		
		#region Textbox MinRelativeTempCorrection
		
		/// <summary>
		/// Validates the minimum relative correction on Return. Unlike most boxes here, it keeps
		/// its restore text in its own field, valueminreltempcorr.
		/// </summary>
		private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts values above -200 and at most 0: a positive value gives false ^
					// false and -200 gives true ^ true, so both are rejected.
					if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
					{
						Monitor.Enter(this);
						// Negates while scaling, so the stored number is zero or positive: -12.5
						// becomes 1250 and 0 stays 0. It is written to index 32.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
						SetMaskValue(0xffff, value, 32);
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> 0)";
						string caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						// Restores this box's own saved text, not lastvalue.
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Non-numeric text lands here and gets the same message and restore.
				string message = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}
		
		/// <summary>
		/// Same check, negated scaling and write as the Return path, run when focus leaves the box.
		/// </summary>
		private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
				{
					Monitor.Enter(this);
					// Same negation as the Return path: -3.25 gives 325.
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
					SetMaskValue(0xffff, value, 32);
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> 0)";
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}
		
		/// <summary>
		/// Saves this box's text in its own field, so edits in boxes sharing lastvalue cannot
		/// change what is restored here.
		/// </summary>
		private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}
		#endregion
		
		#region Textbox MaxRelativeTempCorrection
		
		/// <summary>
		/// Validates the maximum relative correction on Return and writes it in hundredths to index
		/// 33, with restore text kept in valuemaxreltempcorr.
		/// </summary>
		private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 <= value <= 199.99, as the message shows.
					if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
					{
						Monitor.Enter(this);
						// Positive scaling, for example 7.25 becomes 725.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
						SetMaskValue(0xffff, value, 33);
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 199,99)";
						string caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				// Parse failures restore the box's own saved text.
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}
		
		/// <summary>
		/// Repeats the Return-path check and write when focus leaves the box.
		/// </summary>
		private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same 0 <= value <= 199.99 rule as the Return key path.
				if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
					SetMaskValue(0xffff, value, 33);
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 199,99)";
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}
		
		/// <summary>
		/// Saves the text into this box's own restore field.
		/// </summary>
		private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}
		#endregion
		
		#region Textbox MinUserSettingsTemp
		
		/// <summary>
		/// Validates the minimum user setting temperature on Return. It uses the same accepted
		/// range and scaling as the depression cooling box, writes to index 34 and shares
		/// lastvalue.
		/// </summary>
		private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						// 18.75 becomes 1875, and -5 becomes -500.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
						SetMaskValue(0xffff, value, 34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Repeats the Return-path check and write to index 34 when focus leaves the box.
		/// </summary>
		private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
					SetMaskValue(0xffff, value, 34);
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Stores into the shared lastvalue, overwriting whatever another box saved there.
		/// </summary>
		private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}
		#endregion
		
		#region Textbox MaxUserSettingsTemp
		
		/// <summary>
		/// Same range and scaling as the minimum box, but written to index 35.
		/// </summary>
		private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
						SetMaskValue(0xffff, value, 35);
						lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Repeats the Return-path check and write to index 35 when focus leaves the box.
		/// </summary>
		private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
					SetMaskValue(0xffff, value, 35);
					lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Stores into the shared lastvalue for a later restore in this box.
		/// </summary>
		private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
		}
		#endregion
		
		/// <summary>
		/// Sets the 0x100 bit of index 25 for "Regulation enable" and clears it for "Regulation
		/// disable". Any other text writes nothing, and nothing is written while allowwrite is
		/// false.
		/// </summary>
		private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbInputsDI1regulationDI1.Text == "Regulation enable")
				{
					SetMaskValue(0x100, 0x100, 25);
				}
				if (CbInputsDI1regulationDI1.Text == "Regulation disable")
				{
					SetMaskValue(0x100, 0, 25);
				}
			}
		}
		
		/// <summary>
		/// Same rule as the DI1 handler, for the 0x200 bit of index 25.
		/// </summary>
		private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbInputsDI1regulationDI2.Text == "Regulation enable")
				{
					SetMaskValue(0x200, 0x200, 25);
				}
				if (CbInputsDI1regulationDI2.Text == "Regulation disable")
				{
					SetMaskValue(0x200, 0, 25);
				}
			}
		}
		
		/// <summary>
		/// The sense is opposite to the regulation options: "Normally open" sets the 0x400 bit of
		/// index 25 and "Normally close" clears it. Other text writes nothing.
		/// </summary>
		private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbInputsNormalStateDI1.Text == "Normally close")
				{
					SetMaskValue(0x400, 0, 25);
				}
				if (CbInputsNormalStateDI1.Text == "Normally open")
				{
					SetMaskValue(0x400, 0x400, 25);
				}
			}
		}
		
		/// <summary>
		/// Same rule for the 0x800 bit of index 25.
		/// </summary>
		private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbInputsNormalStateDI2.Text == "Normally close")
				{
					SetMaskValue(0x800, 0, 25);
				}
				if (CbInputsNormalStateDI2.Text == "Normally open")
				{
					SetMaskValue(0x800, 0x800, 25);
				}
			}
		}
		
		/// <summary>
		/// Each edit-mode check box owns one bit of index 44. The bit is set when the box is
		/// checked and cleared when unchecked, and only while allowwrite is true. This box owns
		/// 0x01.
		/// </summary>
		private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TempCorrection.Checked)
				{
					SetMaskValue(0x01, 0x01, 44);
				}
				else
				{
					SetMaskValue(0x01, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x02 of index 44.
		/// </summary>
		private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DayTemp.Checked)
				{
					SetMaskValue(0x02, 0x02, 44);
				}
				else
				{
					SetMaskValue(0x02, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x04 of index 44.
		/// </summary>
		private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_NightTemp.Checked)
				{
					SetMaskValue(0x04, 0x04, 44);
				}
				else
				{
					SetMaskValue(0x04, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x08 of index 44.
		/// </summary>
		private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DepressTemp.Checked)
				{
					SetMaskValue(0x08, 0x08, 44);
				}
				else
				{
					SetMaskValue(0x08, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x10 of index 44.
		/// </summary>
		private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDayTemp.Checked)
				{
					SetMaskValue(0x10, 0x10, 44);
				}
				else
				{
					SetMaskValue(0x10, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x20 of index 44.
		/// </summary>
		private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingNightTemp.Checked)
				{
					SetMaskValue(0x20, 0x20, 44);
				}
				else
				{
					SetMaskValue(0x20, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x40 of index 44.
		/// </summary>
		private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDepressTemp.Checked)
				{
					SetMaskValue(0x40, 0x40, 44);
				}
				else
				{
					SetMaskValue(0x40, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x80 of index 44.
		/// </summary>
		private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_Time.Checked)
				{
					SetMaskValue(0x80, 0x80, 44);
				}
				else
				{
					SetMaskValue(0x80, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x100 of index 44.
		/// </summary>
		private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_PresenceMode.Checked)
				{
					SetMaskValue(0x100, 0x100, 44);
				}
				else
				{
					SetMaskValue(0x100, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Owns bit 0x400 of index 44.
		/// </summary>
		private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TimeProgram.Checked)
				{
					SetMaskValue(0x400, 0x400, 44);
				}
				else
				{
					SetMaskValue(0x400, 0x00, 44);
				}
			}
		}
		
		/// <summary>
		/// Index 0 clears the 0x08 bit of index 142. Any other index, including -1 when nothing is
		/// selected, sets it.
		/// </summary>
		private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Backlight_Afterglow.SelectedIndex == 0)
				{
					SetMaskValue(0x08, 0, 142);
				}
				else
				{
					SetMaskValue(0x08, 0x08, 142);
				}
			}
		}
		
		/// <summary>
		/// Only indexes 0 and 1 write, clearing or setting the 0x01 bit of index 142. An index of
		/// -1 or above 1 writes nothing.
		/// </summary>
		private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Backlight_Mode.SelectedIndex == 0)
				{
					SetMaskValue(0x01, 0, 142);
				}
				if (Cb_Backlight_Mode.SelectedIndex == 1)
				{
					SetMaskValue(0x01, 0x01, 142);
				}
			}
		}
		
		/// <summary>
		/// Same rule as the afterglow box, for the 0x02 bit of index 142: 0 clears it and any other
		/// index sets it.
		/// </summary>
		private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Backlight_LCD.SelectedIndex == 0)
				{
					SetMaskValue(0x02, 0, 142);
				}
				else
				{
					SetMaskValue(0x02, 0x02, 142);
				}
			}
		}
		
		/// <summary>
		/// Same rule for the 0x04 bit of index 142.
		/// </summary>
		private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Backlight_Knob.SelectedIndex == 0)
				{
					SetMaskValue(0x04, 0, 142);
				}
				else
				{
					SetMaskValue(0x04, 0x04, 142);
				}
			}
		}
		
		/// <summary>
		/// Saves the text into the shared lastvalue, which SetValueFromControl puts back on a
		/// rejected entry.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDIntensityHight.Text;
		}
		
		/// <summary>
		/// Same save into lastvalue for the low LCD intensity box.
		/// </summary>
		private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDIntensityLow.Text;
		}
		
		/// <summary>
		/// Same save into lastvalue for the LCD afterglow box.
		/// </summary>
		private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDAfterglow.Text;
		}
		
		/// <summary>
		/// Same save into lastvalue for the high knob intensity box.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
		}
		
		/// <summary>
		/// Same save into lastvalue for the low knob intensity box.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
		}
		
		/// <summary>
		/// Same save into lastvalue for the knob afterglow box.
		/// </summary>
		private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBAfterglow.Text;
		}
		
		/// <summary>
		/// On Return, sends the box as the low byte of register 144, allowing 0 to 100.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
			}
		}
		
		/// <summary>
		/// Parses a text box, checks min &lt;= value &lt;= max, and writes the rounded number into
		/// one byte or the whole word of register reg, which is 1-based: reg 144 is passed on as
		/// index 143. pos "MSB" selects the high byte, "LSB" the low byte, and any other string all
		/// 16 bits. On success the text becomes lastvalue. Otherwise, a message built from min and
		/// max is shown and lastvalue is put back.
		/// </summary>
		private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
		{
			try
			{
				double value = Convert.ToDouble(control.Text);
				// The range is inclusive at both ends and is tested before rounding. With max 100,
				// 100.4 passes and is then rounded to 100, while 100.6 fails.
				if ((value >= min) & (value <= max))
				{
					if (pos == "MSB")
					{
						// Rounds to nearest with ties to even before the shift, so 75 becomes
						// 0x4B00 and 99.5 first becomes 100.
						ushortvalue = (ushort)(Convert.ToInt64(value) << 8);
						SetMaskValue(0xFF00, ushortvalue, reg - 1);
					}
					else if (pos == "LSB")
					{
						// Low-byte mask, so 42 gives 0x002A.
						ushortvalue = (ushort)(Convert.ToInt64(value));
						SetMaskValue(0xFF, ushortvalue, reg - 1);
					}
					else
					{
						// Any pos other than "MSB" or "LSB" writes the whole word.
						ushortvalue = (ushort)(Convert.ToInt64(value));
						SetMaskValue(0xFFFF, ushortvalue, reg - 1);
					}
					lastvalue = control.Text;
				}
				else
				{
					// The message shows the limits passed in, for example "Only number (0 ->
					// 100)".
					string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					control.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				control.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Sends the clock as four BCD-packed words, taken either from the PC clock or from the
		/// synchronize boxes, depending on ChbSynchronizePCTime.
		/// </summary>
		private void TimeSynchronize()
		{
			// Disables the button and the reading timer first, and Refresh paints that state
			// before the waits below. Those waits hold this thread for 1.2 s in the PC path and
			// 1.8 s in the manual path.
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;
			Refresh();
			try
			{
			if (ChbSynchronizePCTime.Checked)
			{
				// Maps the DayOfWeek member names to 1 for Monday through 7 for Sunday.
				// Enum.ToString returns the member name, so the result does not depend on culture.
				if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
				{
					den = 1;
				}
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
				{
					den = 2;
				}
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
				{
					den = 3;
				}
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
				{
					den = 4;
				}
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
				{
					den = 5;
				}
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
				{
					den = 6;
				}
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
				{
					den = 7;
				}
				// Builds BCD minutes in the high byte and BCD seconds in the low byte, one second
				// ahead. For example, 37 minutes and 5 seconds give 0x3706.
				System.DateTime next = System.DateTime.Now.AddSeconds(1);
				Int64 value = (((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10));
				// Each word write is preceded by setting bit 0x1 of index 2, in the same order for
				// every word.
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 48);
				// Waits 300 ms between words in this path.
				Thread.Sleep(300);
				
				// Puts the weekday number in the high byte and the BCD hour in the low byte:
				// Wednesday at 14 h gives 0x0314. The hour is read from DateTime.Now again, after
				// the first wait.
				value = ((den << 8) + ((System.DateTime.Now.Hour / 10) << 4) + (System.DateTime.Now.Hour % 10));
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 49);
				Thread.Sleep(300);
				// In PC time mode, the year comes from the PC clock, as the other fields do.
				// It is stored as two BCD digits past 2000, so a year of 2031 gives 0x31.
				value = ((((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10));
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 51);
				Thread.Sleep(300);
				
				// Puts the BCD month in the high byte and the BCD day in the low byte, and is
				// written to index 50 after the year: month 9 and day 23 give 0x0923.
				value = ((System.DateTime.Now.Month / 10 << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + ((System.DateTime.Now.Day % 10))));
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 50);
				Thread.Sleep(300);
			}
			else
			{
				// Uses the same packing as the PC path, including the added second.
				// Unparsable text throws, and is caught below.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				// TimeSpan carries the added second, so 12 minutes and 59 seconds become 13:00 and
				// pack to 0x1300.
				Int64 value = (((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 48);
				Thread.Sleep(300);
				
				// If the combo text matches none of the names, den keeps whatever value it held
				// before, since it is a field.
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
				// Non-numeric hour text throws here, after the minute word has already been
				// written, so the remaining words are not sent.
				value = ((den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 49);
				// This path waits 500 ms after the hour, date and year words, against 300 ms in
				// the PC path.
				Thread.Sleep(500);
				
				// Month and day use the same BCD packing as the PC path, but are written to index
				// 50 before the year.
				value = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10))));
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 50);
				Thread.Sleep(500);
				
				
				// The box is expected to hold the full year, since 2000 is subtracted: 2045 gives
				// 0x45.
				value = ((((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10));
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, value, 51);
				Thread.Sleep(500);
			}
			
			}
			catch (FormatException)
			{
				// Both parse failures show the same message. Any other exception type is not
				// caught here and leaves the method after the finally block runs.
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
				// Re-enables the button and periodic reading, also when a step above throws.
				BtSynchronize.Enabled = true;
				ReadingTimer.Enabled = true;
			}
		}
	}
}
