/*
 * Turns operator edits on the modes tab and the first remote tab into writes made through
 * SetMaskValue, SetValue and SetValuetoeeprom. Each mode group follows one pattern. A checkbox
 * writes its single bit into an edit-mask target and enables or disables the matching radio
 * button. A radio button writes its code into the low byte (mask 0xff) or high byte (mask 0xff00)
 * of a selection target. A reset button unchecks the group's radios and then zeroes that byte, and
 * a combo box sets or clears one bit of allowedoperationmodes. The remote text boxes save their
 * text in the shared lastvalue field on Enter, check it on Return or Leave, and then either write
 * the number times 100 or show a message and put lastvalue back.
 */
namespace Caldelio
{
	//CSharpSimple file
	using System;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using System.Threading;

	using ESG.Graphs.Implementation;
	using ESG.Graphs.Implementation.Base;
	using ESG.RcWare.SCADA.Runtime.Shared.Channels;
	using ESG.RcWare.SCADA.Runtime;
	using ESG.RcWare.SCADA.Runtime.Shared;
	
	public partial class FormUIxxxBL_fw_0221 : Form

	{
		/// <summary>
		/// The presence edit bits handled here are 4, 8, 16 and 32. Each checkbox passes its bit as
		/// both mask and value when checked, and 0 as the value when unchecked, so the call only
		/// ever names its own bit. Disabling the paired radio keeps that mode from being clicked
		/// while it is not allowed.
		/// </summary>
		void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesPresenceOff.Checked)
			{
				SetMaskValue(4, 4, presencemodeeditmask);
				RbModesPresenceSetOff.Enabled = true;
			}
			else
			{
				SetMaskValue(4, 0, presencemodeeditmask);
				RbModesPresenceSetOff.Enabled = false;
			}
		}
		void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesPresenceParty.Checked)
			{
				SetMaskValue(8, 8, presencemodeeditmask);
				RbModesPresenceSetParty.Enabled = true;
			}
			else
			{
				SetMaskValue(8, 0, presencemodeeditmask);
				RbModesPresenceSetParty.Enabled = false;
			}
		}
		void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesPresenceAuto.Checked)
			{
				SetMaskValue(16, 16, presencemodeeditmask);
				RbModesPresenceSetAuto.Enabled = true;
			}
			else
			{
				SetMaskValue(16, 0, presencemodeeditmask);
				RbModesPresenceSetAuto.Enabled = false;
			}
		}
		void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesPresenceVacation.Checked)
			{
				SetMaskValue(32, 32, presencemodeeditmask);
				RbModesPresenceSetVacation.Enabled = true;
			}
			else
			{
				SetMaskValue(32, 0, presencemodeeditmask);
				RbModesPresenceSetVacation.Enabled = false;
			}
		}
		/// <summary>
		/// Radio handlers do not look at Checked, so each one runs on both check and uncheck and
		/// writes its code into the low byte of setpresencemode either way. The codes match the
		/// edit bits: Comfort 1, Standby 2, Off 4, Party 8, Auto 16, Vacation 32.
		/// </summary>
		void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 1, setpresencemode);
		}
		void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 2, setpresencemode);
		}
		void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 4, setpresencemode);
		}
		void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 8, setpresencemode);
		}
		void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 16, setpresencemode);
		}
		void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 32, setpresencemode);
		}
		/// <summary>
		/// Only the exact texts "Disabled" and "Enabled" act; any other text makes no call for bit
		/// 512 of allowedoperationmodes.
		/// </summary>
		void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesDaynightmode.Text == "Disabled")
			{
				SetMaskValue(512,0, allowedoperationmodes);
			}
			if (CbModesDaynightmode.Text == "Enabled")
			{
				SetMaskValue(512, 512, allowedoperationmodes);
			}
		}
		void BtModesDayNightReset_Click(object sender, EventArgs e)
		{
			// Setting Checked to false raises CheckedChanged only for the radio that was checked,
			// and that handler writes its own code again, so the clearing call below has to come
			// last.
			Rb_Modes_DayNight_DayAuto.Checked = false;
			Rb_Modes_DayNight_Nightauto.Checked = false;
			Rb_Modes_DayNight_DayManual.Checked = false;
			Rb_Modes_DayNight_NightManual.Checked = false;
			Rb_Modes_DayNight_Off.Checked = false;
			Rb_Modes_DayNight_Automode.Checked = false;
			Rb_Modes_DayNight_Holiday.Checked = false;
			// Only the high byte of setdaynightmode is cleared, after the radios are unchecked so
			// the screen matches the cleared value.
			SetMaskValue(0xff00, 0, setdaynightmode);
		}
		/// <summary>
		/// Sends presencemodeeditmask, the target that the day/night checkboxes DayAuto through Off
		/// also write their bits into.
		/// </summary>
		void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
		{
			SetValuetoeeprom(presencemodeeditmask);
		}
		/// <summary>
		/// Day/night edit bits 256, 512, 1024, 2048 and 4096 go to presencemodeeditmask. Automode
		/// (8192) and Holiday (16384), further down, go to daynightmodeeditmask.
		/// </summary>
		void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (ChB_Modes_DayNight_DayAuto.Checked)
			{
				SetMaskValue(256, 256, presencemodeeditmask);
				Rb_Modes_DayNight_DayAuto.Enabled = true;
			}
			else
			{
				SetMaskValue(256, 0, presencemodeeditmask);
				Rb_Modes_DayNight_DayAuto.Enabled = false;
			}
		}
		void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
		{
			if (ChB_Modes_DayNight_Nightauto.Checked)
			{
				Rb_Modes_DayNight_Nightauto.Enabled = true;
				SetMaskValue(512, 512, presencemodeeditmask);
			}
			else
			{
				SetMaskValue(512, 0, presencemodeeditmask);
				Rb_Modes_DayNight_Nightauto.Enabled = false;
			}
		}
		void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
		{
			if (ChB_Modes_DayNight_DayManual.Checked)
			{
				SetMaskValue(1024, 1024, presencemodeeditmask);
				Rb_Modes_DayNight_DayManual.Enabled = true;
			}
			else
			{
				SetMaskValue(1024, 0, presencemodeeditmask);
				Rb_Modes_DayNight_DayManual.Enabled = false;
			}
		}
		void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
		{
			if (ChB_Modes_DayNight_NightManual.Checked)
			{
				SetMaskValue(2048, 2048, presencemodeeditmask);
				Rb_Modes_DayNight_NightManual.Enabled = true;
			}
			else
			{
				SetMaskValue(2048, 0, presencemodeeditmask);
				Rb_Modes_DayNight_NightManual.Enabled = false;
			}
		}
		void ChB_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
		{
			if (ChB_Modes_DayNight_Off.Checked)
			{
				SetMaskValue(4096, 4096, presencemodeeditmask);
				Rb_Modes_DayNight_Off.Enabled = true;
			}
			else
			{
				SetMaskValue(4096, 0, presencemodeeditmask);
				Rb_Modes_DayNight_Off.Enabled = false;
			}
		}
		void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
		{
			if (ChB_Modes_DayNight_Automode.Checked)
			{
				SetMaskValue(8192, 8192, daynightmodeeditmask);
				Rb_Modes_DayNight_Automode.Enabled = true;
			}
			else
			{
				SetMaskValue(8192, 0, daynightmodeeditmask);
				Rb_Modes_DayNight_Automode.Enabled = false;
			}
		}
		void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
		{
			if (ChB_Modes_DayNight_Holiday.Checked)
			{
				SetMaskValue(16384, 16384, daynightmodeeditmask);
				Rb_Modes_DayNight_Holiday.Enabled = true;
			}
			else
			{
				SetMaskValue(16384, 0, daynightmodeeditmask);
				Rb_Modes_DayNight_Holiday.Enabled = false;
			}
		}
		/// <summary>
		/// Day/night codes go into the high byte of setdaynightmode under mask 0xff00, from 256 for
		/// DayAuto up to 0x4000 for Holiday. As with presence, the handler writes on both check and
		/// uncheck.
		/// </summary>
		void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 256, setdaynightmode);
		}
		void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 512, setdaynightmode);
		}
		void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 1024, setdaynightmode);
		}
		void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 2048, setdaynightmode);
		}
		void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 4096, setdaynightmode);
		}
		void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 8192, setdaynightmode);
		}
		void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 0x4000, setdaynightmode);  //16384
		}
		/// <summary>
		/// Bit 1024 of allowedoperationmodes follows the combo text; any text other than the two
		/// listed changes nothing.
		/// </summary>
		void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesHeatCool.Text == "Disabled")
			{
				SetMaskValue(1024, 0, allowedoperationmodes);
			}
			if (CbModesHeatCool.Text == "Enabled")
			{
				SetMaskValue(1024, 1024, allowedoperationmodes);
			}
		}
		/// <summary>
		/// Zeroes only the high byte of setfanmode, the heat/cool half, and leaves the low byte
		/// that the fan radios use. The radios are unchecked first because each one that was
		/// checked writes its own code again in its handler.
		/// </summary>
		void BtModesHeatCoolReset_Click(object sender, EventArgs e)
		{
			RbModesHeatCoolSetOff.Checked = false;
			RbModesHeatCoolSetHeatonly.Checked = false;
			RbModesHeatCoolSetCoolonly.Checked = false;
			RbModesHeatCoolSetFanonly.Checked = false;
			RbModesHeatCoolSetAuto.Checked = false;
			SetMaskValue(0xff00, 0, setfanmode);
		}
		/// <summary>
		/// Heat/cool and fan share fanmodeeditmask, so this button and the fan button send the same
		/// target, which carries the bits of both groups.
		/// </summary>
		void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
		{
			SetValuetoeeprom(fanmodeeditmask);
		}
		/// <summary>
		/// Heat/cool edit bits sit in the high byte of fanmodeeditmask: Off 256, Heatonly 512,
		/// Coolonly 1024, Fanonly 2048, Auto 4096.
		/// </summary>
		void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesHeatCoolOff.Checked)
			{
				SetMaskValue(256, 256, fanmodeeditmask);
				RbModesHeatCoolSetOff.Enabled = true;
			}
			else
			{
				SetMaskValue(256, 0, fanmodeeditmask);
				RbModesHeatCoolSetOff.Enabled = false;
			}
		}
		void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesHeatCoolHeatonly.Checked)
			{
				SetMaskValue(512, 512, fanmodeeditmask);
				RbModesHeatCoolSetHeatonly.Enabled = true;
			}
			else
			{
				SetMaskValue(512, 0, fanmodeeditmask);
				RbModesHeatCoolSetHeatonly.Enabled = false;
			}
		}
		void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesHeatCoolCoolonly.Checked)
			{
				SetMaskValue(1024, 1024, fanmodeeditmask);
				RbModesHeatCoolSetCoolonly.Enabled = true;
			}
			else
			{
				SetMaskValue(1024, 0, fanmodeeditmask);
				RbModesHeatCoolSetCoolonly.Enabled = false;
			}
		}
		void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesHeatCoolFanonly.Checked)
			{
				SetMaskValue(2048, 2048, fanmodeeditmask);
				RbModesHeatCoolSetFanonly.Enabled = true;
			}
			else
			{
				SetMaskValue(2048, 0, fanmodeeditmask);
				RbModesHeatCoolSetFanonly.Enabled = false;
			}
		}
		void ChbModesHeatCoolAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesHeatCoolAuto.Checked)
			{
				SetMaskValue(4096, 4096, fanmodeeditmask);
				RbModesHeatCoolSetAuto.Enabled = true;
			}
			else
			{
				SetMaskValue(4096, 0, fanmodeeditmask);
				RbModesHeatCoolSetAuto.Enabled = false;
			}
		}
		/// <summary>
		/// Heat/cool codes match their edit bits and are written under mask 0xff00 on setfanmode,
		/// the byte that the fan radios never pass as their mask.
		/// </summary>
		void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 256, setfanmode);
		}
		void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 512, setfanmode);
		}
		void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 1024, setfanmode);
		}
		void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 2048, setfanmode);
		}
		void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff00, 0x1000, setfanmode);
		}
		/// <summary>
		/// Fan availability is bit 64 of allowedoperationmodes, set or cleared the same way as the
		/// other combos.
		/// </summary>
		void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesFan.Text == "Disabled")
			{
				SetMaskValue(64,0, allowedoperationmodes);
			}
			if (CbModesFan.Text == "Enabled")
			{
				SetMaskValue(64, 64, allowedoperationmodes);
			}
		}
		/// <summary>
		/// Zeroes only the low byte of setfanmode, the fan half, after unchecking the radios, for
		/// the same reason as the heat/cool reset.
		/// </summary>
		void BtModesFanReset_Click(object sender, EventArgs e)
		{
			RbModesFanSetAuto.Checked = false;
			RbModesFanSetOff.Checked = false;
			RbModesFanSetMan1.Checked = false;
			RbModesFanSetMan2.Checked = false;
			RbModesFanSetMan3.Checked = false;
			SetMaskValue(0xff, 0, setfanmode);
		}
		void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
		{
			SetValuetoeeprom(fanmodeeditmask);
		}
		/// <summary>
		/// Fan edit bits make up the low byte of fanmodeeditmask: Auto 1, Off 2, Man1 4, Man2 8,
		/// Man3 16.
		/// </summary>
		void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesFanAuto.Checked)
			{
				SetMaskValue(1, 1, fanmodeeditmask);
				RbModesFanSetAuto.Enabled = true;
			}
			else
			{
				SetMaskValue(1, 0, fanmodeeditmask);
				RbModesFanSetAuto.Enabled = false;
			}
		}
		void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesFanOff.Checked)
			{
				SetMaskValue(2, 2, fanmodeeditmask);
				RbModesFanSetOff.Enabled = true;
			}
			else
			{
				SetMaskValue(2, 0, fanmodeeditmask);
				RbModesFanSetOff.Enabled = false;
			}
		}
		void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesFanMan1.Checked)
			{
				SetMaskValue(4, 4, fanmodeeditmask);
				RbModesFanSetMan1.Enabled = true;
			}
			else
			{
				SetMaskValue(4, 0, fanmodeeditmask);
				RbModesFanSetMan1.Enabled = false;
			}
		}
		void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesFanMan2.Checked)
			{
				SetMaskValue(8, 8, fanmodeeditmask);
				RbModesFanSetMan2.Enabled = true;
			}
			else
			{
				SetMaskValue(8, 0, fanmodeeditmask);
				RbModesFanSetMan2.Enabled = false;
			}
		}
		void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
		{
			if (ChbModesFanMan3.Checked)
			{
				SetMaskValue(16, 16, fanmodeeditmask);
				RbModesFanSetMan3.Enabled = true;
			}
			else
			{
				SetMaskValue(16, 0, fanmodeeditmask);
				RbModesFanSetMan3.Enabled = false;
			}
		}
		/// <summary>
		/// Fan codes are written under mask 0xff on setfanmode, the byte that the heat/cool radios
		/// never pass as their mask.
		/// </summary>
		void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 1, setfanmode);
		}
		void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 2, setfanmode);
		}
		void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 4, setfanmode);
		}
		void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 8, setfanmode);
		}
		void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
		{
			SetMaskValue(0xff, 16, setfanmode);
		}
		/// <summary>
		/// This combo passes the literal target 64 instead of the allowedoperationmodes field; bit
		/// 1024 is set or cleared the same way as in the other combos.
		/// </summary>
		void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesUserPaternEnable.Text == "Disabled")
			{
				SetMaskValue(1024, 0, 64);
			}
			if (CbModesUserPaternEnable.Text == "Enabled")
			{
				SetMaskValue(1024, 1024, 64);
			}
		}
		/// <summary>
		/// With allowwrite false, the radio handlers skip their writes while being unchecked here,
		/// but the clearing call at the end still runs.
		/// </summary>
		void BtModesUserPatternReset_Click(object sender, EventArgs e)
		{
			RbModesUserPaternSet1.Checked = false;
			RbModesUserPaternSet2.Checked = false;
			RbModesUserPaternSet3.Checked = false;
			RbModesUserPaternSet4.Checked = false;
			RbModesUserPaternSet5.Checked = false;
			// User pattern selections occupy the low byte of target 21. Reset clears only that
			// byte after unchecking the radios.
			SetMaskValue(0xff, 0, 21);
		}
		/// <summary>
		/// User pattern edit bits are kept at the literal target 68, which the pattern checkboxes
		/// below write into.
		/// </summary>
		void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
		{
			SetValuetoeeprom(68);
		}
		/// <summary>
		/// Does nothing while allowwrite is false, so neither the bit nor the paired radio's
		/// Enabled state changes. Patterns 1 to 5 use bits 1, 2, 4, 8 and 16.
		/// </summary>
		void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (CbModesUserPatern1.Checked)
				{
					SetMaskValue(1, 1, 68);
					RbModesUserPaternSet1.Enabled = true;
				}
				else
				{
					SetMaskValue(1, 0, 68);
					RbModesUserPaternSet1.Enabled = false;
				}
			}
		}
		void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (CbModesUserPatern2.Checked)
				{
					SetMaskValue(2, 2, 68);
					RbModesUserPaternSet2.Enabled = true;
				}
				else
				{
					SetMaskValue(2, 0, 68);
					RbModesUserPaternSet2.Enabled = false;
				}
			}
		}

		void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (CbModesUserPatern3.Checked)
				{
					SetMaskValue(4, 4, 68);
					RbModesUserPaternSet3.Enabled = true;
				}
				else
				{
					SetMaskValue(4, 0, 68);
					RbModesUserPaternSet3.Enabled = false;
				}
			}
		}
		void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (CbModesUserPatern4.Checked)
				{
					SetMaskValue(8, 8, 68);
					RbModesUserPaternSet4.Enabled = true;
				}
				else
				{
					SetMaskValue(8, 0, 68);
					RbModesUserPaternSet4.Enabled = false;
				}
			}
		}
		void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (CbModesUserPatern5.Checked)
				{
					SetMaskValue(16, 16, 68);
					RbModesUserPaternSet5.Enabled = true;
				}
				else
				{
					SetMaskValue(16, 0, 68);
					RbModesUserPaternSet5.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Writes the pattern code into the low byte of literal target 21, and only when allowwrite
		/// is true. The handler ignores Checked, so an uncheck with allowwrite true writes the code
		/// again.
		/// </summary>
		void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xff, 1, 21);
			}
		}
		void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xff, 2, 21);
			}
		}
		void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xff, 4, 21);
			}
		}
		void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xff, 8, 21);
			}
		}
		void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xff, 16, 21);
			}
		}
		/// <summary>
		/// lastvalue is one field shared by all the remote boxes. Each box refreshes it on Enter,
		/// so it holds the focused box's text and a rejected entry can be put back.
		/// </summary>
		void Tb_Rem0_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem0_Value.Text;
		}
		void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Only Return starts the check here; every other key is ignored by this handler.
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true when exactly one comparison holds, which gives -200 < x <=
					// 199.99. For example, 150 gives true ^ false and is accepted, -200 gives true
					// ^ true and is rejected, and 250 gives false ^ false and is rejected. Text
					// that does not parse in the current culture, an empty box included, throws
					// and ends up in the catch.
					if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
					{
						// The form itself is the lock object, so this write is serialized with any
						// other code that locks the same form.
						System.Threading.Monitor.Enter(this);
						// Scales to hundredths: 12.34 becomes 1234 and -199.99 becomes -19999.
						// Convert.ToInt64 rounds to the nearest whole number instead of
						// truncating, so a product that lands a hair below a whole number because
						// of binary rounding still gives the intended value.
						long word =Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
						SetValue(word, remote0);
						// lastvalue changes only after a write, so a later rejection puts back
						// this accepted text.
						lastvalue = Tb_Rem0_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string sMessage = "Only number (-199,99 -> +199,99)";
						string sCaption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons btButton = MessageBoxButtons.OK;
						// The dialog result is not used. After the message, the box goes back to
						// the text saved on Enter or at the last accepted write.
						DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
						Tb_Rem0_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// Parse failures arrive here and get the same message and restore as an
				// out-of-range number.
				string sMessage = "Only number (-199,99 -> +199,99)";
				string sCaption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons btButton = MessageBoxButtons.OK;
				DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
				Tb_Rem0_Value.Text = lastvalue;
			}
		}
		/// <summary>
		/// Runs the same check and write as Return, but with no key test, so leaving the box
		/// commits its text. Pressing Return and then leaving writes the same value a second time.
		/// </summary>
		void Tb_Rem0_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					long word =Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
					SetValue(word, remote0);
					lastvalue = Tb_Rem0_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string sMessage = "Only number (-199,99 -> +199,99)";
					string sCaption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons btButton = MessageBoxButtons.OK;
					DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
					Tb_Rem0_Value.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string sMessage = "Only number (-199,99 -> +199,99)";
				string sCaption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons btButton = MessageBoxButtons.OK;
				DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
				Tb_Rem0_Value.Text = lastvalue;
			}
		}
		void Tb_Rem0_Step_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem0_Step.Text;
		}
		/// <summary>
		/// Same XOR pattern with the bounds 2.55 and 0, which gives 0 &lt; x &lt;= 2.55. For
		/// example, 1.5 is accepted, 0 gives true ^ true and is rejected, and 3 gives false ^ false
		/// and is rejected.
		/// </summary>
		void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= 0)
					{
						System.Threading.Monitor.Enter(this);
						// The step is stored in hundredths as a ushort under mask 255 on step2.
						// For example, 1.5 becomes 150, and 2.55 * 100, which is not exact in
						// binary, rounds to 255, the largest value the byte holds.
						ushort word = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
						SetMaskValue(255, word, step2);
						lastvalue = Tb_Rem0_Step.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string sMessage = "Only number (0 -> 2,55)";
						string sCaption = "Only number (0 -> 2,55)";
						MessageBoxButtons btButton = MessageBoxButtons.OK;
						DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
						Tb_Rem0_Step.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string sMessage = "Only number (0 -> 2,55)";
				string sCaption = "Only number (0 -> 2,55)";
				MessageBoxButtons btButton = MessageBoxButtons.OK;
				DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
				Tb_Rem0_Step.Text = lastvalue;
			}
		}
		/// <summary>
		/// Commits the step when focus leaves the box, using the same range, scaling and restore as
		/// the Return path.
		/// </summary>
		void Tb_Rem0_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= 0)
				{
					System.Threading.Monitor.Enter(this);
					ushort word = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
					SetMaskValue(255, word, step2);
					lastvalue = Tb_Rem0_Step.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string sMessage = "Only number (0 -> 2,55)";
					string sCaption = "Only number (0 -> 2,55)";
					MessageBoxButtons btButton = MessageBoxButtons.OK;
					DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
					Tb_Rem0_Step.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string sMessage = "Only number (0 -> 2,55)";
				string sCaption = "Only number (0 -> 2,55)";
				MessageBoxButtons btButton = MessageBoxButtons.OK;
				DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
				Tb_Rem0_Step.Text = lastvalue;
			}
		}
		/// <summary>
		/// The min box follows the Value box pattern: it saves its text on Enter for restore, then
		/// checks -200 &lt; x &lt;= 199.99 and writes hundredths to minremote0.
		/// </summary>
		void Tb_Rem0_Min_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem0_Min.Text;
		}
		void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						long word =Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
						// SetValue receives the full long rather than a masked byte, so a minimum
						// of -5 is passed as -500.
						SetValue(word, minremote0);
						lastvalue = Tb_Rem0_Min.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string sMessage = "Only number (-199,99 -> +199,99)";
						string sCaption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons btButton = MessageBoxButtons.OK;
						DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
						Tb_Rem0_Min.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string sMessage = "Only number (-199,99 -> +199,99)";
				string sCaption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons btButton = MessageBoxButtons.OK;
				DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
				Tb_Rem0_Min.Text = lastvalue;
			}
		}
		void Tb_Rem0_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same check as Return, run on focus loss; an invalid or unparsable entry shows
				// the message and puts back lastvalue.
				if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					long word =Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
					SetValue(word, minremote0);
					lastvalue = Tb_Rem0_Min.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string sMessage = "Only number (-199,99 -> +199,99)";
					string sCaption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons btButton = MessageBoxButtons.OK;
					DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
					Tb_Rem0_Min.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string sMessage = "Only number (-199,99 -> +199,99)";
				string sCaption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons btButton = MessageBoxButtons.OK;
				DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
				Tb_Rem0_Min.Text = lastvalue;
			}
		}
		/// <summary>
		/// The max box saves its text in the shared lastvalue field, like the other remote boxes,
		/// so a rejected maximum can be put back.
		/// </summary>
		void Tb_Rem0_Max_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem0_Max.Text;
		}
		void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same XOR range as the value box: 199.99 is accepted as true ^ false, and
					// -200 is rejected as true ^ true.
					if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						// The maximum goes to maxremote0 in hundredths, so 25.5 becomes 2550.
						long word =Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
						SetValue(word, maxremote0);
						lastvalue = Tb_Rem0_Max.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string sMessage = "Only number (-199,99 -> +199,99)";
						string sCaption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons btButton = MessageBoxButtons.OK;
						DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
						Tb_Rem0_Max.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string sMessage = "Only number (-199,99 -> +199,99)";
				string sCaption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons btButton = MessageBoxButtons.OK;
				DialogResult iIcon = MessageBox.Show(sMessage, sCaption, btButton);
				Tb_Rem0_Max.Text = lastvalue;
			}
		}
	}
}
