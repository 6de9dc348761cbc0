/*
 * Fills the pages of a Windows Forms device dialog from Modbus driver values, and writes the clock
 * to the device. Each fill method selects values with CreateAndRegisterVariables100 (a first
 * number and a count) or CreateAndRegisterVariables and calls mDriver.UpdateItem(mStatusItem). It
 * then reads the values as Int64 and decodes bit masks, bytes and scaled numbers into control
 * states and text. The tab-change handlers pick the fill method for the selected page and clear
 * the shared allowwrite flag around it. TimeSynchronize packs the PC clock, or the entered fields,
 * into decimal-digit words and sends them in four SetMaskValue writes.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
#endregion

namespace Caldelio
{
	public partial class FormFC013_fw_0104 : Form
	{
		//Nastaveni linky modbus
		private void serialport()
		{
			// Reads the single value selected by number 4. Bit 0x01 means Even parity, bit 0x10
			// means Mark, and neither bit means None. Bit 0x02 means two stop bits, otherwise one.
			CreateAndRegisterVariables100(4, 1);
			mDriver.UpdateItem(mStatusItem);

			// The baud rate is not decoded from the device value; the text is copied from
			// CbBaudrate.
			Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;

			RuntimeValueAttributes attrs;
			long val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			if ((val & 0x01) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Even";
			}
			// Bit 0x10 is tested after bit 0x01, so a value with both set, such as 0x11, ends as
			// Mark.
			if ((val & 0x10) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Mark";
			}
			// This test runs after the bit tests, so clear parity bits always end as "None",
			// whatever the stop bit.
			if ((val & 0x11) == 0)
			{
				Cb_SerialPortSettings_Parity.Text = "None";
			}

			if ((val & 0x02) > 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "Two";
			}
			if ((val & 0x2) == 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "One";
			}
		}

		//provozni rezimy
		private void setmodes()
		{
			// Number 45 holds the mask of permitted modes. Each of bits 0x01 to 0x10 enables or
			// disables its radio buttons and picture boxes. The first three bits each cover two
			// radio buttons, and bits 0x08 and 0x10 cover one each.
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attrs;
			long val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			if ((val & 0x01) > 0)
			{
				Rb_PresenceMode_SET_Day.Enabled = true;
				pictureBox29.Enabled = true;
				pictureBox28.Enabled = true;
				pictureBox30.Enabled = true;
				Rb_PresenceMode_SET_Comfort.Enabled = true;
				pictureBox4.Enabled = true;
				pictureBox1.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Day.Enabled = false;
				pictureBox29.Enabled = false;
				pictureBox28.Enabled = false;
				pictureBox30.Enabled = false;
				Rb_PresenceMode_SET_Comfort.Enabled = false;
				pictureBox4.Enabled = false;
				pictureBox1.Enabled = false;
			}
			if ((val & 0x02) > 0)
			{
				Rb_PresenceMode_SET_Night.Enabled = true;
				pictureBox27.Enabled = true;
				pictureBox26.Enabled = true;
				pictureBox20.Enabled = true;
				Rb_PresenceMode_SET_Precomfort.Enabled = true;
				pictureBox3.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Night.Enabled = false;
				pictureBox27.Enabled = false;
				pictureBox26.Enabled = false;
				pictureBox20.Enabled = false;
				Rb_PresenceMode_SET_Precomfort.Enabled = false;
				pictureBox3.Enabled = false;
			}
			if ((val & 0x04) > 0)
			{
				Rb_PresenceMode_SET_Depression.Enabled = true;
				pictureBox9.Enabled = true;
				Rb_PresenceMode_SET_Economy.Enabled = true;
				pictureBox2.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Depression.Enabled = false;
				pictureBox9.Enabled = false;
				Rb_PresenceMode_SET_Economy.Enabled = false;
				pictureBox2.Enabled = false;
			}
			if ((val & 0x08) > 0)
			{
				Rb_PresenceMode_SET_Auto.Enabled = true;
				pictureBox8.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled = false;
				pictureBox8.Enabled = false;
			}
			if ((val & 0x10) > 0)
			{
				Rb_PresenceMode_SET_Party.Enabled = true;
				pictureBox7.Enabled = true;
				pictureBox6.Enabled = true;
				pictureBox5.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Enabled = false;
				pictureBox7.Enabled = false;
				pictureBox6.Enabled = false;
				pictureBox5.Enabled = false;
			}

			// This second selection, number 22, changes what index 0 of m100Variables refers to,
			// so val now holds the active mode mask. A value of 0x04, for example, checks Economy
			// and Depression and unchecks all the other mode buttons.
			CreateAndRegisterVariables100(22, 1);
			mDriver.UpdateItem(mStatusItem);

			val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			if ((val & 0x01) > 0)
			{
				Rb_PresenceMode_SET_Comfort.Checked = true;
				Rb_PresenceMode_SET_Day.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked = false;
				Rb_PresenceMode_SET_Day.Checked = false;
			}
			if ((val & 0x02) > 0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked = true;
				Rb_PresenceMode_SET_Night.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked = false;
				Rb_PresenceMode_SET_Night.Checked = false;
			}
			if ((val & 0x04) > 0)
			{
				Rb_PresenceMode_SET_Economy.Checked = true;
				Rb_PresenceMode_SET_Depression.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked = false;
				Rb_PresenceMode_SET_Depression.Checked = false;
			}
			if ((val & 0x08) > 0)
			{
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Checked = false;
			}
			if ((val & 0x10) > 0)
			{
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Checked = false;
			}



		}

		private void allowedmodes()
		{

			// Decodes the same mask as the first part of setmodes, number 45, but into checkboxes
			// rather than enabled states. With 0x09, Comfort, Day and Auto are checked and the
			// rest are cleared.
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attrs;
			long val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			if ((val & 0x01) > 0) { Chb_PresenceMode_Allowed_Comfort.Checked = true; Chb_PresenceMode_Allowed_Day.Checked = true; } else { Chb_PresenceMode_Allowed_Comfort.Checked = false; Chb_PresenceMode_Allowed_Day.Checked = false; }
			if ((val & 0x02) > 0) { Chb_PresenceMode_Allowed_Night.Checked = true; Chb_PresenceMode_Allowed_Precomfort.Checked = true; } else { Chb_PresenceMode_Allowed_Night.Checked = false; Chb_PresenceMode_Allowed_Precomfort.Checked = false; }
			if ((val & 0x04) > 0) { Chb_PresenceMode_Allowed_Depression.Checked = true; Chb_PresenceMode_Allowed_Economy.Checked = true; } else { Chb_PresenceMode_Allowed_Depression.Checked = false; Chb_PresenceMode_Allowed_Economy.Checked = false; }
			if ((val & 0x08) > 0) { Chb_PresenceMode_Allowed_Auto.Checked = true; } else { Chb_PresenceMode_Allowed_Auto.Checked = false; }
			if ((val & 0x10) > 0) { Chb_PresenceMode_Allowed_Party.Checked = true; } else { Chb_PresenceMode_Allowed_Party.Checked = false; }


		}

		//povolenze editace rezimu
		private void allowedoperationsmodes()
		{
			// Number 44 is read as eleven flags, bits 0x01 to 0x400, one per checkbox; higher bits
			// are ignored. Each line sets Checked in both directions, so a refresh also clears
			// boxes whose bit is off.
			CreateAndRegisterVariables100(44, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes attrs;
			long val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs,
				ValueTransformation.User);


			if ((val & 0x01) > 0) { Chb_EditModes_TempCorrection.Checked = true; } else { Chb_EditModes_TempCorrection.Checked = false; }
			if ((val & 0x02) > 0) { Chb_EditModes_DayTemp.Checked = true; } else { Chb_EditModes_DayTemp.Checked = false; }
			if ((val & 0x04) > 0) { Chb_EditModes_NightTemp.Checked = true; } else { Chb_EditModes_NightTemp.Checked = false; }
			if ((val & 0x08) > 0) { Chb_EditModes_DepressTemp.Checked = true; } else { Chb_EditModes_DepressTemp.Checked = false; }
			if ((val & 0x10) > 0) { Chb_EditModes_CoolingDayTemp.Checked = true; } else { Chb_EditModes_CoolingDayTemp.Checked = false; }
			if ((val & 0x20) > 0) { Chb_EditModes_CoolingNightTemp.Checked = true; } else { Chb_EditModes_CoolingNightTemp.Checked = false; }
			if ((val & 0x40) > 0) { Chb_EditModes_CoolingDepressTemp.Checked = true; } else { Chb_EditModes_CoolingDepressTemp.Checked = false; }
			if ((val & 0x80) > 0) { Chb_EditModes_Time.Checked = true; } else { Chb_EditModes_Time.Checked = false; }
			if ((val & 0x100) > 0) { Chb_EditModes_PresenceMode.Checked = true; } else { Chb_EditModes_PresenceMode.Checked = false; }
			if ((val & 0x200) > 0) { Chb_EditModes_FanMode.Checked = true; } else { Chb_EditModes_FanMode.Checked = false; }
			if ((val & 0x400) > 0) { Chb_EditModes_TimeProgram.Checked = true; } else { Chb_EditModes_TimeProgram.Checked = false; }

		}

		//Presto mode out hotel nebo residetial
		private void presencemode()
		{
			// This method sets allowwrite back to what it was, so the callers that have already
			// cleared it keep it cleared for what they fill next.
			bool prevallowwrite = allowwrite;
			allowwrite = false;
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes attrs;
			long val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			// Bit 0x01 of number 25 is the same bit that regulatorsett shows as Residential. When
			// set, it enables groupBox10 and groupBox13 and disables groupBox9 and groupBox12; a
			// clear bit reverses all four.
			if ((val & 0x01) > 0) { groupBox10.Enabled = true; groupBox9.Enabled = false; groupBox13.Enabled = true; groupBox12.Enabled = false; }
			else { groupBox9.Enabled = true; groupBox10.Enabled = false; groupBox12.Enabled = true; groupBox13.Enabled = false; }
			allowwrite = prevallowwrite;
		}
		//Nastavení vstupů. Jestli se jedná o jednotlivé ovládací tlačítko nebo o automaticko o dovoleni ručního ovládáni
		private void inputss()
		{
			// Bits 0x100 to 0x800 of number 25 give, for DI1 and DI2, the regulation enable flag
			// and the normally open flag. The lower bits of the same number are decoded by
			// presencemode and regulatorsett.
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes attrs;
			long val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			if ((val & 0x100) > 0) { Cb_Inputs_DI1_regulation.Text = "Regulation enable"; } else { Cb_Inputs_DI1_regulation.Text = "Regulation disable"; }
			if ((val & 0x200) > 0) { Cb_Inputs_DI2_regulation.Text = "Regulation enable"; } else { Cb_Inputs_DI2_regulation.Text = "Regulation disable"; }
			if ((val & 0x400) > 0) { Cb_Inputs_DI1_NormalState.Text = "Normally open"; } else { Cb_Inputs_DI1_NormalState.Text = "Normally close"; }
			if ((val & 0x800) > 0) { Cb_Inputs_DI2_NormalState.Text = "Normally open"; } else { Cb_Inputs_DI2_NormalState.Text = "Normally close"; }

			// These two reads select with CreateAndRegisterVariables and a single number, and take
			// the value from mStatus rather than from m100Variables.
			CreateAndRegisterVariables(37);
			mDriver.UpdateItem(mStatusItem);

			val = mStatus.GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);


			if ((val & 0x01) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";} 
			if ((val & 0x01) > 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";}

			if ((val & 0x02) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";} 
			if ((val & 0x02) > 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";}




			// Number 30 is decoded after number 37, and the order matters. Where its bit is clear,
			// the latch text written from 37 is replaced by Disabled and the clear button is
			// disabled. So with 37 = 0x01 and 30 = 0x00, DI1 shows Disabled.
			CreateAndRegisterVariables(30);
			mDriver.UpdateItem(mStatusItem);

			val = mStatus.GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			if ((val & 0x01) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";

				Bt_Digital_LatchDI1Clear.Enabled = false;
			}
			else
			{
				Bt_Digital_LatchDI1Clear.Enabled = true;
			}
			if ((val & 0x02) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Disabled"; Bt_Digital_LatchDI2Clear.Enabled = false; } else { Bt_Digital_LatchDI2Clear.Enabled = true; }
		}
		//Nastavení regulátoru. Hotel nebo rezidential. Korekce teploty absolutní nebo relativní. Stop ventilatoru při přitápění nebo při chlazení
		//Ovladani ventilu polarita. Typ regulace On/Off a PI regulace. Pásmo proporcionality
		//max počet případných slave. Alarm DI2. Reset teploty korekce
		private void regulatorsett()
		{
			// Selects four values starting at number 25 and reads them as m100Variables[0] to [3].
			// The later selection, number 36 with a count of 8, reuses indices 0 to 7.
			CreateAndRegisterVariables100(25, 4);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes attrs;
			long val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs,
				ValueTransformation.User);
			// Only the quality of the first read is tested. On Bad, the method shows a message and
			// returns before touching any control, so the page keeps its earlier contents.
			if ((attrs.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}

			// Bits 0x10 and 0x20 of this first value are not decoded on this page.
			if ((val & 0x01) > 0) { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; } else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
			if ((val & 0x02) > 0) { Rb_ControllerSettings_TempCorr_Absolute.Checked = true; } else { Rb_ControllerSettings_TempCorr_Relative.Checked = true; }
			if ((val & 0x04) > 0) { Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; } else { Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; }
			if ((val & 0x08) > 0) { Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; } else { Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true; }
			if ((val & 0x40) > 0) { Rb_ControllerSettings_ValveExercise_On.Checked = true; } else { Rb_ControllerSettings_ValveExercise_Off.Checked = true; }
			if ((val & 0x80) > 0) { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; } else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }

			val = m100Variables[1].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// The proportional band is stored in tenths: a raw 25 becomes 2.5 and is shown with
			// one decimal.
			double pBand = Convert.ToDouble(val) / 10;
			Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", pBand);

			val = m100Variables[2].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", val);

			val = m100Variables[3].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// The low byte of the fourth value holds flags and the high byte holds the number of
			// slaves. For example, 0x0382 checks Slave_Enable and 4-pipe, disables the slave count
			// box, and shows 3.
			if ((val & 0x01) > 0) { Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; } else { Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; }
			if ((val & 0x02) > 0) { Rb_ControllerSettings_Slave_Enable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = false; } else { Rb_ControllerSettings_Slave_Disable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = true; }
			if ((val & 0x04) > 0) { Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; } else { Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; }
			if ((val & 0x08) > 0) { Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; } else { Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; }
			if ((val & 0x10) > 0) { Rb_ControllerSettings_RegulationType_OnOff.Checked = true; } else { Rb_ControllerSettings_RegulationType_PI.Checked = true; }
			if ((val & 0x40) > 0) { Rb_SettingsStates_InputLevel_Physical.Checked = true; } else { Rb_SettingsStates_InputLevel_Logical.Checked = true; }
			if ((val & 0x80) > 0) { Rb_ControllerType_FancoilType_4pipe.Checked = true; } else { Rb_ControllerType_FancoilType_2pipe.Checked = true; }
			Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((val & 0xFF00) >> 8);
		
			CreateAndRegisterVariables100(36, 8);
			mDriver.UpdateItem(mStatusItem);

			val = m100Variables[0].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// The cast to short reads the low 16 bits as a signed number, so a raw 65486 (0xFFCE)
			// becomes -50 and is shown as -0.50.
			int tempSensorCorrRaw = (short)val;
			double dbl = Convert.ToDouble(tempSensorCorrRaw) / 100;
			Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", dbl);

			val = m100Variables[1].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// Only the high byte is used here; 0x0F00 shows 15.
			Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((val & 0xFF00) >> 8);

			val = m100Variables[2].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// The low byte is in hundredths and the high byte is whole. For example, 0x0A32 gives
			// a temperature step of 0.50 and a schedule step of 10.
			dbl = Convert.ToDouble(val & 0xFF) / 100;
			Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", dbl);
			dbl = Convert.ToDouble((val & 0xFF00) >> 8);
			Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", dbl);

			val = m100Variables[3].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// Stored in hundredths: a raw 2500 shows 25.00.
			dbl = Convert.ToDouble(val) / 100;
			Tb_ControllerSettings_FanMinimum.Text = string.Format("{0:F2}", dbl);

			val = m100Variables[4].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);

			// All five boxes are cleared first, so only the bits set in the new value end up
			// checked.
			Chb_ControllerSettings_ShowMode_Temp.Checked = false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
			Chb_ControllerSettings_ShowMode_Time.Checked = false;
			Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
			Chb_ControllerSettings_ShowMode_RH.Checked = false;

			if ((val & 0x01) > 0) { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
			if ((val & 0x02) > 0) { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
			if ((val & 0x04) > 0) { Chb_ControllerSettings_ShowMode_Time.Checked = true; }
			if ((val & 0x08) > 0) { Chb_ControllerSettings_ShowMode_TempCorr.Checked = true; }
			if ((val & 0x10) > 0) { Chb_ControllerSettings_ShowMode_RH.Checked = true; }
			// The high byte counts in units of ten: 0x0300 shows 30.
			dbl = Convert.ToDouble((val & 0xFF00) >> 8) * 10;
			Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", dbl);


			val = m100Variables[5].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// The low byte is in tenths and the high byte is whole: 0x0532 shows 5.0 and 5.
			dbl = Convert.ToDouble(val & 0xFF) / 10;
			Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", dbl);
			dbl = Convert.ToDouble((val & 0xFF00) >> 8);
			Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", dbl);

			val = m100Variables[6].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// Only low-byte values 0, 1 and 2 select a button; any other value leaves the previous
			// selection as it was.
			if ((val & 0xFF) == 0) { Rb_ControllerSettings_QuickEditMode_None.Checked = true; }
			if ((val & 0xFF) == 1) { Rb_ControllerSettings_QuickEditMode_Presence.Checked = true; }
			if ((val & 0xFF) == 2) { Rb_ControllerSettings_QuickEditMode_Fan.Checked = true; }

			val = m100Variables[7].GetInt64(ValueSelection.Current, out attrs, ValueTransformation.User);
			// Both bytes are in tenths: 0x1E0F shows 1.5 for the long push and 3.0 for the super
			// long push.
			dbl = Convert.ToDouble(val & 0xFF) / 10;
			Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", dbl);
			dbl = Convert.ToDouble((val & 0xFF00) >> 8) / 10;
			Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", dbl);
		}

		/// <summary>
		/// Refreshes only the page that became selected, chosen by index. Every branch except index
		/// 2 clears allowwrite while the controls are filled, then sets it to true afterwards,
		/// whatever it held before.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.SelectedIndex == 0)//Pokoj
			{
				allowwrite = false;
				// Fill order is the group boxes first, then the permitted-mode checkboxes, then
				// the enabled and checked radio buttons. allowedmodes and setmodes each select and
				// read number 45 again.
				presencemode();
				allowedmodes();
				setmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 1)//Editace
			{
				allowwrite = false;
				allowedoperationsmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 2)
			{
				// Index 2 calls temperature() without changing allowwrite.
				temperature();
			}
			if (tabControl1.SelectedIndex == 3)//Vstupy
			{
				allowwrite = false;
				inputss();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 4)//Vystupy
			{
				allowwrite = false;
				outputs();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 5)//Serial
			{
				allowwrite = false;
				serialport();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 6)//VEN
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 7)//Rele
			{
				// Indexes 7 and 8 both refill through regulatorsett.
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 8)//Regulator
			{
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 9)//RH
			{
				allowwrite = false;
				RHsett();
				allowwrite = true;
			}
		}

		/// <summary>
		/// Refreshes the inner page for allowed modes or for active modes, with allowwrite cleared
		/// during the fill.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl2.SelectedIndex == 0) //Allowed modes
			{
				allowwrite = false;
				allowedmodes();
				allowwrite = true;
			}
			if (tabControl2.SelectedIndex == 1) //Modes setback temp
			{
				allowwrite = false;
				setmodes();
				allowwrite = true;
			}
		}

		/// <summary>
		/// Both inner pages are refilled by fanmode, with allowwrite cleared around the call.
		/// </summary>
		private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl3.SelectedIndex == 0)
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
			if (tabControl3.SelectedIndex == 1)
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
		}
		/// <summary>
		/// Writes the clock as four 16-bit words of packed decimal digits, one digit per four bits.
		/// The targets are number 48 (minutes and seconds), 49 (day of week and hour), 50 (month
		/// and day) and 51 (years since 2000), each write preceded by SetMaskValue(0x01, 0x01, 2).
		/// The source is the PC clock when ChbSynchronizePCTime is checked, and the entry fields
		/// otherwise.
		/// </summary>
		private void TimeSynchronize()
		{
			BtSynchronize.Enabled = false;
			// Polling stops while the clock is written so timed reads do not run between the
			// writes. Both controls are re-enabled at the end, also when an exception occurs in
			// between.
			ReadingTimer.Enabled = false;
			// Refresh repaints at once, so the disabled button is shown. The Thread.Sleep pauses
			// below block the UI thread, which would otherwise not paint until the method returns.
			this.Refresh();
			try
			{
			if (ChbSynchronizePCTime.Checked)
			{
				//Day synchronization	
				if (DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
				else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
				else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
				else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
				else if (DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
				else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
				else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }

				////Synchronize SEC and MIN
				DateTime syncNow = DateTime.Now.AddSeconds(1);
				// One second is added before packing. For example, 12:37:05 becomes 12:37:06,
				// giving (3<<12)+(7<<8)+(0<<4)+6 = 0x3706.
				long synchronize_time = ((syncNow.Minute / 10) << 12) + ((syncNow.Minute % 10) << 8) + ((syncNow.Second / 10) << 4) + (syncNow.Second % 10);

				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 48);

				// This branch pauses 300 ms after each write; the entry branch waits 300 ms after
				// the first write and 500 ms after the others.
				System.Threading.Thread.Sleep(300);


				////Synchronize HOUR
				synchronize_time = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + DateTime.Now.Hour % 10);
				// The day of week goes in the high byte (Monday 1 to Sunday 7) and the hour digits
				// in the low byte. For example, Wednesday at 14 h gives (3<<8)+(1<<4)+4 = 0x314.
				// This word and the later ones read DateTime.Now again instead of syncNow.
				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 49);

				System.Threading.Thread.Sleep(300);

				//Synchronize Year
				synchronize_time = ((DateTime.Now.Year - 2000) / 10 << 4) + ((DateTime.Now.Year - 2000) % 10);
				// Only the two digits after 2000 are sent: 2024 gives (2<<4)+4 = 0x24.
				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 51);

				System.Threading.Thread.Sleep(300);


				////Synchronize MONTH and day
				synchronize_time = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
				// In this branch the year goes out before month and day. For example, March 9
				// gives (0<<12)+(3<<8)+(0<<4)+9 = 0x0309.
				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 50);

				System.Threading.Thread.Sleep(300);


			}
			else
			{
				////Synchronize SEC and MIN
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				// TimeSpan folds the added second into the minutes, so 10 minutes 59 seconds gives
				// 11 and 0, while 59:59 rolls into an hour and Minutes becomes 0. Convert.ToInt16
				// throws FormatException for text that is not a number and OverflowException
				// outside the Int16 range; both are caught below.
				long synchronize_time = ((entered.Minutes / 10 << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));
				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 48);

				System.Threading.Thread.Sleep(300);

				//Day synchronization		
				if (CbSynchronizeDay.Text == "Monday") { den = 1; }
				else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
				else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
				else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
				else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
				else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
				else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }

				////Synchronize HOUR
				synchronize_time = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
				// If CbSynchronizeDay matches none of the seven day names, den keeps whatever
				// value it held before.
				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 49);

				System.Threading.Thread.Sleep(500);

				////Synchronize MONTH and day
				synchronize_time = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 50);

				System.Threading.Thread.Sleep(500);

				//Synchronize Year
				synchronize_time = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
				SetMaskValue(0x01, 0x01, 2);//nastaveno autorizace switch
				SetMaskValue(0xFFFF, synchronize_time, 51);

				System.Threading.Thread.Sleep(500);
			}

			}
			catch (FormatException)
			{
				// Words already sent stay written when a later field fails to parse. A bad hour
				// entry, for example, still leaves the minutes-and-seconds word sent to number 48.
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
			BtSynchronize.Enabled = true;
			ReadingTimer.Enabled = true;
			}
		}
	}
}
