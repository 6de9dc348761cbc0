/*
 * Turns edits on a controller settings form into masked writes through SetMaskValue. Each call
 * passes a mask, a value lying inside that mask, and a number called the group below, which is the
 * same for every control of one setting block. Check boxes set or clear one bit. Radio buttons
 * either flip one bit or replace a whole field with a code. Text boxes parse a number, check its
 * range, scale it and place it in a low byte, a high byte or a full 16-bit field. Every check and
 * selection handler writes only while allowwrite is true, and the text boxes share the lastvalue
 * field, which Enter fills and a rejected entry restores after a message box.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
  public partial class Form_id_F021_fw_0110 : System.Windows.Forms.Form
  {

		/// <summary>
		/// Bit 4 of group 44; the edit-mode handlers that follow use bits 5 to 10 of the same
		/// group, each with its own single-bit mask.
		/// </summary>
		private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			// Nothing is written while allowwrite is false, so a change to Checked made then, by
			// the user or by code, leaves the target untouched; the same guard opens every check
			// and selection handler below.
			if (allowwrite)
			{
				// Checked writes the bit itself and unchecked writes zero under the one-bit mask,
				// so other bits of group 44, such as 0x0020 used by the night handler, keep their
				// values.
				if (Chb_EditModes_CoolingDayTemp.Checked)
					SetMaskValue(0x00010, 0x0010, 44);
				else
					SetMaskValue(0x00010, 0x0000, 44);
			}
		}
		private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingNightTemp.Checked)
					SetMaskValue(0x00020, 0x0020, 44);
				else
					SetMaskValue(0x00020, 0x0000, 44);
			}
		}

		private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDepressTemp.Checked)
					SetMaskValue(0x00040, 0x0040, 44);
				else
					SetMaskValue(0x00040, 0x0000, 44);
			}
		}

		private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_Time.Checked)
					SetMaskValue(0x00080, 0x0080, 44);
				else
					SetMaskValue(0x00080, 0x0000, 44);
			}
		}

		/// <summary>
		/// Bit 10 (0x0400) is written here, while the presence and fan modes below take bits 8 and
		/// 9, so the handler order does not follow the bit order.
		/// </summary>
		private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TimeProgram.Checked)
					SetMaskValue(0x00400, 0x0400, 44);
				else
					SetMaskValue(0x00400, 0x0000, 44);
			}
		}

		private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_PresenceMode.Checked)
					SetMaskValue(0x00100, 0x0100, 44);
				else
					SetMaskValue(0x00100, 0x0000, 44);
			}
		}

		private void Chb_EditModes_FanMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_FanMode.Checked)
					SetMaskValue(0x00200, 0x0200, 44);
				else
					SetMaskValue(0x00200, 0x0000, 44);
			}
		}

		/// <summary>
		/// The allowed-fan-mode check boxes use bits 0 to 4 of group 46 in the order Auto, Off,
		/// Man1, Man2, Man3; the same bit pattern reappears in the low bits of the codes written by
		/// the Set radio buttons.
		/// </summary>
		private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Auto.Checked)
					SetMaskValue(0x00001, 0x0001, 46);
				else
					SetMaskValue(0x00001, 0x0000, 46);
			}
		}

		private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Off.Checked)
					SetMaskValue(0x00002, 0x0002, 46);
				else
					SetMaskValue(0x00002, 0x0000, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man1.Checked)
					SetMaskValue(0x00004, 0x0004, 46);
				else
					SetMaskValue(0x00004, 0x0000, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man2.Checked)
					SetMaskValue(0x00008, 0x0008, 46);
				else
					SetMaskValue(0x00008, 0x0000, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man3.Checked)
					SetMaskValue(0x00010, 0x0010, 46);
				else
					SetMaskValue(0x00010, 0x0000, 46);
			}
		}

		/// <summary>
		/// Mask 0xFFFF replaces the whole field of group 23 with 0x8000 plus one mode bit, here
		/// 0x8001, so any bits set before are cleared.
		/// </summary>
		private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Only the newly checked button writes; the button being unchecked also raises
				// CheckedChanged but falls through, so one change of selection makes a single
				// write.
				if (Rb_FanMode_Set_Auto.Checked)
					SetMaskValue(0x0FFFF, 0x08001, 23);
			}
		}

		private void Rb_FanMode_Set_Off_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_FanMode_Set_Off.Checked)
					SetMaskValue(0x0FFFF, 0x08002, 23);
			}
		}

		/// <summary>
		/// Man1 writes 0x8004: bit 15 plus bit 2, the same bit Man1 has in the allowed mask of
		/// group 46.
		/// </summary>
		private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_FanMode_Set_Man1.Checked)
					SetMaskValue(0x0FFFF, 0x08004, 23);
			}
		}

		private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_FanMode_Set_Man2.Checked)
					SetMaskValue(0x0FFFF, 0x08008, 23);
			}
		}

		private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_FanMode_Set_Man3.Checked)
					SetMaskValue(0x0FFFF, 0x08010, 23);
			}
		}

		/// <summary>
		/// Parity occupies bits 0 and 1 of group 4: None 0, Even 1, Odd 2; the value 3 is never
		/// written here.
		/// </summary>
		private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// The tests compare the displayed text, so text matching none of them writes
				// nothing and leaves the old parity bits.
				if (Cb_SerialPortSettings_Parity.Text == "None")
					SetMaskValue(0x00003, 0x0000, 4);
				if (Cb_SerialPortSettings_Parity.Text == "Even")
					SetMaskValue(0x00003, 0x0001, 4);
				if (Cb_SerialPortSettings_Parity.Text == "Odd")
					SetMaskValue(0x00003, 0x0002, 4);
			}
		}

		/// <summary>
		/// Stop bits use bit 2 of group 4, outside the parity mask 0x0003, so either combo box can
		/// change without disturbing the other.
		/// </summary>
		private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_SerialPortSettings_StopBits.Text == "One")
					SetMaskValue(0x00004, 0x0000, 4);
				if (Cb_SerialPortSettings_StopBits.Text == "Two")
					SetMaskValue(0x00004, 0x0004, 4);
			}
		}

		/// <summary>
		/// The bit is inverted against the button: Hotel checked clears bit 0 of group 25,
		/// unchecked sets it.
		/// </summary>
		private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
				{
					SetMaskValue(0x0001, 0x0000, 25);
					// The two group boxes are swapped so that exactly one is enabled; the swap
					// happens only alongside a write, so with allowwrite false the enabled state
					// stays as it was.
					groupBox9.Enabled = true;
					groupBox10.Enabled = false;
				}
				else
				{
					SetMaskValue(0x0001, 0x0001, 25);
					groupBox10.Enabled = true;
					groupBox9.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Group 25 bits handled here are 0 presence, 1 absolute correction, 2 and 3 stop fan, 6
		/// (0x0040) valve exercise and 7 (0x0080) polarity; bits 4 and 5 are not touched.
		/// </summary>
		private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
					SetMaskValue(0x0002, 0x0002, 25);
				else
					SetMaskValue(0x0002, 0x0000, 25);
			}
		}

		/// <summary>
		/// Writes in both branches, so this one handler keeps bit 2 in step with the radio pair
		/// whichever button the user clicks.
		/// </summary>
		private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
					SetMaskValue(0x0004, 0x0004, 25);
				else
					SetMaskValue(0x0004, 0x0000, 25);
			}
		}

		private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
					SetMaskValue(0x0008, 0x0008, 25);
				else
					SetMaskValue(0x0008, 0x0000, 25);
			}
		}

		private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValveExercise_On.Checked)
					SetMaskValue(0x0040, 0x0040, 25);
				else
					SetMaskValue(0x0040, 0x0000, 25);
			}
		}
		
		private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
					SetMaskValue(0x0080, 0x0080, 25);
				else
					SetMaskValue(0x0080, 0x0000, 25);
			}
		}

		/// <summary>
		/// Group 28 is shared with the slave, DI2 alarm and temperature-correction reset handlers,
		/// which take bits 1, 2 and 3 plus the high byte.
		/// </summary>
		private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
					SetMaskValue(0x0001, 0x0001, 28);
				else
					SetMaskValue(0x0001, 0x0000, 28);
			}
		}

		private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_Slave_Enable.Checked)
				{
					// Mask 0xFF02 with value 0x0002 sets bit 1 and in the same write clears the
					// high byte of group 28; bits 0, 2 and 3 lie outside the mask and keep their
					// values.
					SetMaskValue(0xFF02, 0x0002, 28);
					// The slave-count box is shown as 0 and locked, matching the cleared high
					// byte.
					Tb_ControllerSettings_NumberOfSlave.Text = "0";
					Tb_ControllerSettings_NumberOfSlave.Enabled = false;
				}
				else
				{
					// Disabling clears only bit 1; the high byte stays as it was, and the count
					// box becomes editable again.
					SetMaskValue(0x0002, 0x0000, 28);
					Tb_ControllerSettings_NumberOfSlave.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Show-mode flags are bits 0, 1 and 2 of group 40, one per check box.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Temp.Checked)
					SetMaskValue(0X0001, 0X0001, 40);
				else
					SetMaskValue(0X0001, 0X0000, 40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
					SetMaskValue(0X0002, 0X0002, 40);
				else
					SetMaskValue(0X0002, 0X0000, 40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Time.Checked)
					SetMaskValue(0X0004, 0X0004, 40);
				else
					SetMaskValue(0X0004, 0X0000, 40);
			}
		}

		private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
					SetMaskValue(0X0004, 0X0004, 28);
				else
					SetMaskValue(0X0004, 0X0000, 28);
			}
		}

		private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
					SetMaskValue(0X0008, 0X0008, 28);
				else
					SetMaskValue(0X0008, 0X0000, 28);
			}
		}

		/// <summary>
		/// Quick edit mode is a code in the low byte of group 42 (None 0, Presence 1, Fan 2); mask
		/// 0x00FF overwrites any previous code, and as with the fan radios only the checked button
		/// writes.
		/// </summary>
		private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_QuickEditMode_None.Checked)
					SetMaskValue(0x00FF, 0x0000, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
					SetMaskValue(0x00FF, 0x0001, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
					SetMaskValue(0x00FF, 0x0002, 42);
			}
		}

		/// <summary>
		/// Saves the text shown when the box gains focus, so KeyDown and Leave can put it back when
		/// an entry is rejected; lastvalue is one field for every text box here and holds whatever
		/// the most recently focused box had.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ShowTime.Text;
		}

		/// <summary>
		/// Commits only on the Enter key, and other keys pass through; pressing Enter and then
		/// leaving the box writes the same value a second time through the Leave handler.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5
						&& Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
					{
						// The lock on the form instance is held over the write and the lastvalue
						// update, so any other code locking this form waits for both.
						Monitor.Enter(this);
						// Tenths are stored as a whole number, so 12.3 becomes 123;
						// Convert.ToInt64 rounds half to even, so 2.25 gives 22.5 and then 22,
						// while 25.5 gives the largest value, 255, which fits the low byte under
						// mask 0x00FF.
						UInt16 valwr = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
						SetMaskValue(0x00FF, valwr, 41);
						// After a successful write the accepted text becomes the new fallback, so
						// a later bad entry restores it rather than the text shown on focus.
						lastvalue = Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
						// Restores the earlier text; nothing is written for a rejected entry.
						Tb_ControllerSettings_ShowTime.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception in the block, mostly a parse failure, gets the same message and
				// restore as an out-of-range value.
				DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same check, scaling and write as the KeyDown handler, run whenever focus leaves the box,
		/// with or without a key press.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 
					&& Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
				{
					Monitor.Enter(this);
					UInt16 valwr = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
					SetMaskValue(0x00FF, valwr, 41);
					lastvalue = Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
					Tb_ControllerSettings_ShowTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_LongPushTime.Text;
		}

		/// <summary>
		/// Long push time goes to the low byte of group 43, leaving the high byte to the super long
		/// push time.
		/// </summary>
		private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5
						&& Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
					{
						Monitor.Enter(this);
						// Scaled by ten like the show time: 1.5 gives 15, written as 0x000F under
						// mask 0x00FF.
						UInt16 valwr = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
						SetMaskValue(0x00FF, valwr, 43);
						lastvalue = Tb_ControllerSettings_LongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
						Tb_ControllerSettings_LongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5
					&& Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
				{
					Monitor.Enter(this);
					UInt16 valwr = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
					SetMaskValue(0x00FF, valwr, 43);
					lastvalue = Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_LongPushTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}

		private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5
						&& Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
					{
						Monitor.Enter(this);
						// The tenths value is shifted into the high byte: 2.0 gives 20, shifted to
						// 0x1400, and mask 0xFF00 keeps the long push time in the low byte; at the
						// top of the range 255 shifts to 0xFF00, still inside 16 bits.
						UInt16 valwr = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
						SetMaskValue(0xFF00, valwr, 43);
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5
					&& Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
				{
					Monitor.Enter(this);
					// The Leave path repeats the shift, so both commit paths place the value in
					// the high byte of group 43.
					UInt16 valwr = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
					SetMaskValue(0xFF00, valwr, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PBand.Text;
		}

		/// <summary>
		/// P band fills the whole 16-bit field of group 26, hence the limit 6553.5, since ten times
		/// it is 65535.
		/// </summary>
		private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5
						&& Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
					{
						Monitor.Enter(this);
						// Kept as Int64 rather than cast to UInt16; inside the checked range it is
						// at most 65535, and 100.5 for example gives 1005.
						Int64 valwr = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
						SetMaskValue(0xFFFF, valwr, 26);
						lastvalue = Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
						Tb_ControllerSettings_PBand.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5
					&& Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
				{
					Monitor.Enter(this);
					Int64 valwr = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
					SetMaskValue(0xFFFF, valwr, 26);
					lastvalue = Tb_ControllerSettings_PBand.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
					Tb_ControllerSettings_PBand.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}

		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535
						&& Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
					{
						Monitor.Enter(this);
						// At the top of the range 65535 fills all of mask 0xFFFF in group 27.
						Int64 valwr = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						SetMaskValue(0xFFFF, valwr, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535
					&& Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
				{
					Monitor.Enter(this);
					Int64 valwr = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					SetMaskValue(0xFFFF, valwr, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The step is a whole number from 0 to 255 placed in the high byte of group
					// 38.
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255
						&& Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
					{
						Monitor.Enter(this);
						// Rounded first, then shifted: 12 becomes 0x0C00, and 254.6 rounds to 255
						// and becomes 0xFF00; the low byte of group 38 lies outside mask 0xFF00
						// and keeps its value.
						UInt16 valwr = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						SetMaskValue(0xFF00, valwr, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255
					&& Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					Monitor.Enter(this);
					UInt16 valwr = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					// Leave repeats the same high-byte write, so either way of committing gives
					// the same result.
					SetMaskValue(0xFF00, valwr, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
	}
}
