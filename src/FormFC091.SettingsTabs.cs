/*
 * Fills the settings tabs of the form from device registers and writes a clock value back to the
 * device. Choosing a tab runs a loader that registers a block with
 * CreateAndRegisterVariables100(start, count), or one address with CreateAndRegisterVariables,
 * then calls mDriver.UpdateItem(mStatusItem) and reads raw Int64 values from m100Variables or
 * mStatus. Each value is decoded as a bit mask, packed bytes or a scaled number into the controls.
 * Every registration replaces m100Variables, so its indexes refer to the block registered last,
 * and most loaders run with the shared allowwrite flag cleared. TimeSynchronize writes BCD fields
 * to registers 48 to 51.
 */
using System;
using System.Windows;

namespace Caldelio
{
	using System.Windows.Forms;
	using System.Resources;
	using ESG.Graphs;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
	using System.IO.Ports;

	public partial class FormFC091 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the set-mode radios from two reads. Register 45 decides which radios and their
		/// picture boxes are enabled, and register 22 decides which are checked. Bit 0 drives
		/// Comfort and Day, bit 1 Precomfort and Night, and bit 2 Economy and Depression, while bit
		/// 3 drives Auto and bit 4 Party alone. A value of 0x09 from register 45 enables only the
		/// Comfort, Day and Auto groups.
		/// </summary>
		private void setmodes()
		{
			// Every loader follows this pattern: register the block, call UpdateItem, then read.
			// m100Variables[0] is the first register of the block registered just before.
			this.CreateAndRegisterVariables100(45, 1);
			this.mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;

			long retS = 0;

			// The raw transformation keeps the register as an integer mask. Only bits 0 to 4 are
			// tested below, so higher bits change nothing.
			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			if ((retS & 1) > 0)
			{
				this.Rb_PresenceMode_SET_Day.Enabled = true; this.pictureBox29.Enabled = true; this.pictureBox28.Enabled = true; this.pictureBox30.Enabled = true; this.Rb_PresenceMode_SET_Comfort.Enabled = true; this.pictureBox4.Enabled = true; this.pictureBox1.Enabled = true;
			}
			else
			{
				this.Rb_PresenceMode_SET_Day.Enabled = false; this.pictureBox29.Enabled = false; this.pictureBox28.Enabled = false; this.pictureBox30.Enabled = false; this.Rb_PresenceMode_SET_Comfort.Enabled = false; this.pictureBox4.Enabled = false; this.pictureBox1.Enabled = false;
			}

			if ((retS & 2) > 0)
			{
				this.Rb_PresenceMode_SET_Night.Enabled = true; this.pictureBox27.Enabled = true; this.pictureBox26.Enabled = true; this.pictureBox20.Enabled = true; this.Rb_PresenceMode_SET_Precomfort.Enabled = true; this.pictureBox3.Enabled = true;
			}
			else
			{
				this.Rb_PresenceMode_SET_Night.Enabled = false; this.pictureBox27.Enabled = false; this.pictureBox26.Enabled = false; this.pictureBox20.Enabled = false; this.Rb_PresenceMode_SET_Precomfort.Enabled = false; this.pictureBox3.Enabled = false;
			}

			if ((retS & 4) > 0)
			{
				this.Rb_PresenceMode_SET_Depression.Enabled = true; this.pictureBox9.Enabled = true; this.Rb_PresenceMode_SET_Economy.Enabled = true; this.pictureBox2.Enabled = true;
			}
			else
			{
				this.Rb_PresenceMode_SET_Depression.Enabled = false; this.pictureBox9.Enabled = false; this.Rb_PresenceMode_SET_Economy.Enabled = false; this.pictureBox2.Enabled = false;
			}


			if ((retS & 8) > 0)
			{
				this.Rb_PresenceMode_SET_Auto.Enabled = true; this.pictureBox8.Enabled = true;
			}
			else
			{
				this.Rb_PresenceMode_SET_Auto.Enabled = false; this.pictureBox8.Enabled = false;
			}


			if ((retS & 16) > 0)
			{
				this.Rb_PresenceMode_SET_Party.Enabled = true; this.pictureBox7.Enabled = true; this.pictureBox6.Enabled = true; this.pictureBox5.Enabled = true;
			}
			else
			{
				this.Rb_PresenceMode_SET_Party.Enabled = false; this.pictureBox7.Enabled = false; this.pictureBox6.Enabled = false; this.pictureBox5.Enabled = false;
			}

			// This block replaces the one at 45, so index 0 now reads register 22. The enabled
			// state set above stays as it was read from 45.
			this.CreateAndRegisterVariables100(22, 1);
			this.mDriver.UpdateItem(mStatusItem);

			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			if ((retS & 1) > 0)
			{
				Rb_PresenceMode_SET_Comfort.Checked = true;
				Rb_PresenceMode_SET_Day.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked = false;
				Rb_PresenceMode_SET_Day.Checked = false;
			}
			if ((retS & 2) > 0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked = true;
				Rb_PresenceMode_SET_Night.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked = false;
				Rb_PresenceMode_SET_Night.Checked = false;
			}

			if ((retS & 4) > 0)
			{
				Rb_PresenceMode_SET_Economy.Checked = true;
				Rb_PresenceMode_SET_Depression.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked = false;
				Rb_PresenceMode_SET_Depression.Checked = false;
			}

			if ((retS & 8) > 0)
			{
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Checked = false;
			}

			if ((retS & 16) > 0)
			{
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Checked = false;
			}

		}

		/// <summary>
		/// Shows register 45 as the allowed-mode checkboxes. This is the same mask setmodes uses
		/// for enabling, with the same bit-to-pair mapping, so the two tabs agree for a given
		/// value.
		/// </summary>
		private void allowedmodes()
		{
			this.CreateAndRegisterVariables100(45, 1);
			this.mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;

			long retS = 0;

			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			if ((retS & 1) > 0)
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = true;
				Chb_PresenceMode_Allowed_Day.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = false;
				Chb_PresenceMode_Allowed_Day.Checked = false;
			}
			if ((retS & 2) > 0)
			{
				Chb_PresenceMode_Allowed_Night.Checked = true;
				Chb_PresenceMode_Allowed_Precomfort.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Night.Checked = false;
				Chb_PresenceMode_Allowed_Precomfort.Checked = false;
			}

			if ((retS & 4) > 0)
			{
				Chb_PresenceMode_Allowed_Depression.Checked = true;
				Chb_PresenceMode_Allowed_Economy.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Depression.Checked = false;
				Chb_PresenceMode_Allowed_Economy.Checked = false;
			}

			if ((retS & 8) > 0)
			{
				Chb_PresenceMode_Allowed_Auto.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Auto.Checked = false;
			}

			if ((retS & 16) > 0)
			{
				Chb_PresenceMode_Allowed_Party.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Party.Checked = false;
			}
		}

		/// <summary>
		/// Register 44 is a 12-bit mask with one checkbox per bit, from TempCorrection at bit 0 to
		/// FanControlMode at bit 11. A value of 0x0181 checks TempCorrection, Time and PresenceMode
		/// and clears the other nine boxes.
		/// </summary>
		private void allowedoperationsmodes()
		{
			this.CreateAndRegisterVariables100(44, 1);
			this.mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			long retS = 0;

			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			if ((retS & 1) > 0) Chb_EditModes_TempCorrection.Checked = true; else Chb_EditModes_TempCorrection.Checked = false;
			if ((retS & 2) > 0) Chb_EditModes_DayTemp.Checked = true; else Chb_EditModes_DayTemp.Checked = false;
			if ((retS & 4) > 0) Chb_EditModes_NightTemp.Checked = true; else Chb_EditModes_NightTemp.Checked = false;
			if ((retS & 8) > 0) Chb_EditModes_DepressTemp.Checked = true; else Chb_EditModes_DepressTemp.Checked = false;
			if ((retS & 16) > 0) Chb_EditModes_CoolingDayTemp.Checked = true; else Chb_EditModes_CoolingDayTemp.Checked = false;
			if ((retS & 32) > 0) Chb_EditModes_CoolingNightTemp.Checked = true; else Chb_EditModes_CoolingNightTemp.Checked = false;
			if ((retS & 64) > 0) Chb_EditModes_CoolingDepressTemp.Checked = true; else Chb_EditModes_CoolingDepressTemp.Checked = false;
			if ((retS & 128) > 0) Chb_EditModes_Time.Checked = true; else Chb_EditModes_Time.Checked = false;
			if ((retS & 256) > 0) Chb_EditModes_PresenceMode.Checked = true; else Chb_EditModes_PresenceMode.Checked = false;
			if ((retS & 512) > 0) Chb_EditModes_FanMode.Checked = true; else Chb_EditModes_FanMode.Checked = false;
			if ((retS & 1024) > 0) Chb_EditModes_TimeProgram.Checked = true; else Chb_EditModes_TimeProgram.Checked = false;
			if ((retS & 2048) > 0) Chb_EditModes_FanControlMode.Checked = true; else Chb_EditModes_FanControlMode.Checked = false;

			// Register 33 holds the fan regulation mode as a number, not a mask. Only 1, 2 and 3
			// check a box. Any other value, 0 included, leaves all three boxes as they were, and
			// no box is cleared here.
			this.CreateAndRegisterVariables100(33, 1);
			this.mDriver.UpdateItem(mStatusItem);
			long retm = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);

			if (retm == 1) ChBox_Fan_regulation_mode_1.Checked = true;
			if (retm == 2) ChBox_Fan_regulation_mode_2.Checked = true;
			if (retm == 3) ChBox_Fan_regulation_mode_3.Checked = true;
		}

		/// <summary>
		/// Bit 0 of register 25 chooses which pair of group boxes can be edited. When it is set,
		/// groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12 are disabled; when it
		/// is clear, the reverse holds.
		/// </summary>
		private void presencemode()
		{
			// The caller's allowwrite value is saved and put back, not set to true. A caller that
			// has already cleared the flag therefore finds it still cleared afterwards.
			bool prevallowwrite = allowwrite;
			allowwrite = false;
			this.CreateAndRegisterVariables100(25, 1);
			this.mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;

			long retS = 0;

			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			if ((retS & 1) > 0)
			{
				groupBox10.Enabled = true;
				groupBox9.Enabled = false;
				groupBox13.Enabled = true;
				groupBox12.Enabled = false;
			}
			else
			{
				groupBox9.Enabled = true;
				groupBox10.Enabled = false;
				groupBox12.Enabled = true;
				groupBox13.Enabled = false;
			}
			allowwrite = prevallowwrite;
		}

		/// <summary>
		/// Bits 8 to 11 of register 25 set the texts for the two digital inputs. Bits 8 and 9 give
		/// the regulation enable of DI1 and DI2, and bits 10 and 11 give their normal state, where
		/// a set bit means normally open. A value of 0x0500 shows DI1 as enabled and normally open,
		/// and DI2 as disabled and normally closed.
		/// </summary>
		private void inputss()
		{
			this.CreateAndRegisterVariables100(25, 1);
			this.mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;

			long retS = 0;

			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			if ((retS & 256) > 0)
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation disable";
			}

			if ((retS & 512) > 0)
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation disable";
			}

			if ((retS & 1024) > 0)
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally close";
			}

			if ((retS & 2048) > 0)
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally close";
			}

		}

		/// <summary>
		/// Reads four registers from 25 and then eight from 36, and spreads them over the
		/// controller-settings tab. For each two-way choice, only the radio that matches the bit is
		/// checked.
		/// </summary>
		private void regulatorsett()
		{
			this.CreateAndRegisterVariables100(25, 4);
			this.mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;

			long retS;
			double retd;
			long g;

			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// Only the quality of the first value is tested. On a bad read a message is shown and
			// the method returns before any control is set.
			if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}
			// Bits 0 to 3, 6 and 7 of register 25 each pick one of two radios. When a bit is
			// clear, its alternative radio is checked instead.
			if ((retS & 1) > 0) { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; } else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
			if ((retS & 2) > 0) { Rb_ControllerSettings_TempCorr_Absolute.Checked = true; } else { Rb_ControllerSettings_TempCorr_Relative.Checked = true; }
			if ((retS & 4) > 0) { Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; } else { Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; }
			if ((retS & 8) > 0) { Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; } else { Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true; }
			// Bits 4 and 5 give the fan stages as the stage radios write them: 01 two, 10 one and
			// 00 three.
			if ((retS & 16) > 0) { Rb_ControllerSettings_NumberFanStage_2.Checked = true; }
			if ((retS & 32) > 0) { Rb_ControllerSettings_NumberFanStage_1.Checked = true; }
			if ((retS & 48) == 0) { Rb_ControllerSettings_NumberFanStage_3.Checked = true; }
			if ((retS & 64) > 0) { Rb_ControllerSettings_ValveExercise_On.Checked = true; } else { Rb_ControllerSettings_ValveExercise_Off.Checked = true; }
			if ((retS & 128) > 0) { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; } else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }

			// Register 26 is the proportional band in tenths, so a stored 25 shows as 2.5.
			retS = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			retd = Convert.ToDouble(retS) / 10;
			Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", retd);

			retS = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// Register 27 is shown as a whole number with no scaling.
			Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", retS);

			// Register 28 holds flags in its low byte at bits 0, 2, 3, 4 and 7, and a count in its
			// high byte. Bits 1, 5 and 6 are not read here.
			retS = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			if ((retS & 1) > 0) { Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; } else { Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; }
			if ((retS & 4) > 0) { Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; } else { Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; }
			if ((retS & 8) > 0) { Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; } else { Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; }
			if ((retS & 16) > 0) { Rb_ControllerSettings_RegulationType_OnOff.Checked = true; } else { Rb_ControllerSettings_RegulationType_PI.Checked = true; }

			if ((retS & 128) > 0) { Rb_ControllerType_FancoilType_4pipe.Checked = true; } else { Rb_ControllerType_FancoilType_2pipe.Checked = true; }

			// The high byte is the CO2 sensor number. For 0x0390, g becomes 0x0300 >> 8 = 3, and
			// the low byte 0x90 selects OnOff regulation and the 4-pipe fan coil.
			g = retS & 0xFF00;
			g >>= 8;
			retd = Convert.ToDouble(g);
			TbSecCO2sensnumber.Text = String.Format("{0:F0}", retd);

			// The second block starts at 36 and holds eight values. Index 3, which is register 39,
			// is not read in this method.
			this.CreateAndRegisterVariables100(36, 8);
			this.mDriver.UpdateItem(mStatusItem);

			retS = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			Int64 temp;
			// The cast to Int16 treats the register as signed before it is divided by 100. So
			// 0xFF9C becomes -100 and shows as -1.00, and 150 shows as 1.50.
			temp = (Int16)retS;
			retd = Convert.ToDouble(temp) / 100;
			Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", retd);

			retS = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// Register 37 keeps the RH sensor number in its low byte, and the high byte is
			// dropped.
			retd = Convert.ToDouble(retS & 255);
			TbSecRHsensnumber.Text = String.Format("{0:F0}", retd);

			retS = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// Register 38 packs two values. The low byte is the temperature step in hundredths,
			// and the high byte is the time-schedule step as stored. A value of 0x0F32 shows 0.50
			// and 15.
			temp = retS & 255;
			retd = Convert.ToDouble(temp) / 100;
			Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", retd);
			temp = retS & 0xFF00;
			temp >>= 8;
			retd = Convert.ToDouble(temp);
			Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", retd);

			retS = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// Register 40: three of the boxes are cleared first, so any of them whose bit is clear
			// ends up unchecked. Bits 0 to 3 then check Temp, OutTemp, Time and CO2.
			Chb_ControllerSettings_ShowMode_Temp.Checked = false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
			Chb_ControllerSettings_ShowMode_Time.Checked = false;
			if ((retS & 1) > 0) { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
			if ((retS & 2) > 0) { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
			if ((retS & 4) > 0) { Chb_ControllerSettings_ShowMode_Time.Checked = true; }
			if ((retS & 8) > 0) { Chb_ControllerSettings_ShowMode_CO2.Checked = true; }

			retS = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// The low byte is in tenths and is shown with one decimal. The high byte is the edit
			// return time as stored.
			temp = retS & 255;
			retd = Convert.ToDouble(temp) / 10;
			Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", retd);
			temp = retS & 0xFF00;
			temp >>= 8;
			retd = Convert.ToDouble(temp);
			Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", retd);

			retS = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// The low byte of register 42 is a code: 0 means None, 1 Presence and 2 Fan mode. Any
			// other code leaves the combo text unchanged.
			if ((retS & 255) == 0) { Cb_ControllerSettings_QuickEditMode.Text = "None"; }
			if ((retS & 255) == 1) { Cb_ControllerSettings_QuickEditMode.Text = "Presence"; }
			if ((retS & 255) == 2) { Cb_ControllerSettings_QuickEditMode.Text = "Fan mode"; }

			retS = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			// Register 43 holds both push times in tenths, the long push in the low byte and the
			// super long push in the high byte. A value of 0x1E0F shows 1.5 and 3.0.
			temp = retS & 255;
			retd = Convert.ToDouble(temp) / 10;
			Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", retd);
			temp = retS & 0xFF00;
			temp >>= 8;
			retd = Convert.ToDouble(temp) / 10;
			Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", retd);
		}

		/// <summary>
		/// Loads the page just selected, for indexes 0 to 9; any other index loads nothing. Most
		/// branches clear allowwrite while the loader fills the controls and set it to true
		/// afterwards. The branches for pages 3, 8 and 9 call their loader without clearing the
		/// flag first.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// presencemode puts back the false value set just above. The flag therefore stays
			// false until all three loaders have run.
			if (tabControl1.SelectedIndex == 0)
			{
				allowwrite = false;
				presencemode();
				allowedmodes();
				setmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 1)
			{
				allowwrite = false;
				allowedoperationsmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 2)
			{
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 3)
			{
				temperature();
			}
			if (tabControl1.SelectedIndex == 4)
			{
				allowwrite = false;
				inputss();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 5)
			{
				allowwrite = false;
				outputs();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 6)
			{
				allowwrite = false;
				serialport();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 7)
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 8)
			{
				tabCO2();
			}
			if (tabControl1.SelectedIndex == 9)
			{
				tabRH();
			}
		}

		/// <summary>
		/// Makes six single-register reads, from 70 and from 137 to 141, each read from mStatus
		/// after its own UpdateItem. Registers 139 to 141 are cast to Int16, so a raw 65535 shows
		/// as -1.
		/// </summary>
		private void tabCO2()
		{
			this.CreateAndRegisterVariables(70);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 reta;
			reta = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw); Double retdd;
			// The text set here is written again from register 140 further down, and that later
			// value is the one left in the box.
			retdd = Convert.ToDouble(reta); Tb_CO2_speed2.Text = String.Format("{0:F0}", retdd);

			this.CreateAndRegisterVariables(137);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 retb;
			retb = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw); Double retddd;
			retddd = Convert.ToDouble(retb); Tb_CO2_100percentCO2.Text = String.Format("{0:F0}", retddd);

			this.CreateAndRegisterVariables(138);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 retc;
			retc = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw); Double retdddd;
			retdddd = Convert.ToDouble(retc); Tb_CO2_0percentCO2.Text = String.Format("{0:F0}", retdddd);

			this.CreateAndRegisterVariables(139);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 retd;
			retd = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			Tb_CO2_speed1.Text = System.Convert.ToString((Int16)retd);

			this.CreateAndRegisterVariables(140);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 rete;
			rete = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			Tb_CO2_speed2.Text = System.Convert.ToString((Int16)rete);

			this.CreateAndRegisterVariables(141);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 retf;
			retf = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			Tb_CO2_speed3.Text = System.Convert.ToString((Int16)retf);
			// allowwrite ends as true here. The tab handler does not clear it before calling this
			// method.
			allowwrite = true;
		}

		/// <summary>
		/// Register 142 packs speed 1 in its low byte and speed 2 in its high byte, and register
		/// 143 gives speed 3 in its low byte. A value of 0x2814 in register 142 shows 20 and 40.
		/// </summary>
		private void tabRH()
		{
			this.CreateAndRegisterVariables(142);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 retc;
			retc = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			Tb_RH_speed1.Text = System.Convert.ToString(((Int16)retc) & 0xFF);
			Int64 retd;
			// This read uses mStatus again with no new registration or UpdateItem, so it still
			// refers to register 142.
			retd = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			Tb_RH_speed2.Text = System.Convert.ToString((retd & 0xFF00) >> 8);

			this.CreateAndRegisterVariables(143);
			this.mDriver.UpdateItem(mStatusItem);
			Int64 rete;
			rete = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
			Tb_RH_speed3.Text = System.Convert.ToString(((Int16)rete) & 0xFF);
		}

		/// <summary>
		/// Switches between the two mode pages. Page 0 reloads the allowed modes and page 1 the set
		/// modes, each with allowwrite cleared while the controls are filled.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl2.SelectedIndex == 0)
			{
				allowwrite = false;
				allowedmodes();
				allowwrite = true;
			}

			if (tabControl2.SelectedIndex == 1)
			{
				allowwrite = false;
				setmodes();
				allowwrite = true;
			}
		}

		/// <summary>
		/// Both pages of this tab control run the same fanmode loader.
		/// </summary>
		private void tabControl3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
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
		/// Writes the controller clock as four BCD registers, 48 to 51. The values come from the PC
		/// clock or from the typed fields. Before each value is written with mask 65535,
		/// SetMaskValue(1, 1, 2) is called.
		/// </summary>
		private void TimeSynchronize()
		{
			// The button and ReadingTimer are switched off before the writes and back on only at
			// the end, including when Convert.ToInt16 throws on non-numeric text.
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;
			try
			{
			if (ChbSynchronizePCTime.Checked)
			{
				Int64 value;
				// Minute and second go out as packed BCD, one decimal digit per nibble: minute
				// tens in bits 12-15, minute units in 8-11, second tens in 4-7 and second units
				// in 0-3, taken one second ahead. Minute 37 puts 0x37 in the high byte.
				DateTime next = DateTime.Now.AddSeconds(1);
				value = (next.Minute / 10 << 12) + (next.Minute % 10 << 8) + (next.Second / 10 << 4) + (next.Second % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 48);
				// The high byte carries the weekday, Monday = 1 to Sunday = 7 as in the manual branch
				// (DayOfWeek puts Sunday at 0). The low byte is the hour in BCD, so Wednesday at 14
				// gives 0x0314.
				value = ((DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek) << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 49);
				// Only two BCD digits of the year past 2000 are sent; 2037 gives 0x37. The year
				// comes from the PC clock like the other fields.
				value = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 51);
				// Month goes in the high byte and day in the low byte, both as BCD, so 31 December
				// gives 0x1231. This field and the ones above it after the first come from
				// separate DateTime.Now reads, not from next.
				value = ((DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10));
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 50);
			}
			else
			{
				Int64 value;
				// One second is added, as in the PC branch. TimeSpan carries an overflowing second
				// into the minute, so 12 minutes 59 seconds becomes 13:00 and is sent as 0x1300.
				// Text that is not a number, or is outside the Int16 range, throws and is caught
				// below.
				TimeSpan typed = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				value = (typed.Minutes / 10 << 12) + (typed.Minutes % 10 << 8) + (typed.Seconds / 10 << 4) + (typed.Seconds % 10);

				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 48);
				// If the combo text matches none of the seven day names, den keeps the value it
				// last held.
				if (CbSynchronizeDay.Text == "Monday") den = 1;
				if (CbSynchronizeDay.Text == "Tuesday") den = 2;
				if (CbSynchronizeDay.Text == "Wednesday") den = 3;
				if (CbSynchronizeDay.Text == "Thursday") den = 4;
				if (CbSynchronizeDay.Text == "Friday") den = 5;
				if (CbSynchronizeDay.Text == "Saturday") den = 6;
				if (CbSynchronizeDay.Text == "Sunday") den = 7;
				// The hour goes out as BCD under the weekday byte, so Friday at hour 9 gives
				// 0x0509.
				value = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 49);
				// Month 7 and day 4 give 0x0704.
				value = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 50);
				// Only the two digits after 2000 are sent, so a typed 2025 goes out as 0x25.
				value = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, value, 51);

			}
			}
			catch (FormatException)
			{
				// Both exceptions come from Convert.ToInt16 on the typed fields. Registers written
				// before the failing conversion keep their new values.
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
