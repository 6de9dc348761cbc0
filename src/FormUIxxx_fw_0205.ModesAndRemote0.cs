/*
 * Turns the form's mode and remote-value controls into bit-field and numeric writes through
 * SetMaskValue, SetValue and SetValuetoeeprom. In each mode group, a check box sets or clears one
 * allow bit in an edit-mask target and enables or disables its radio button. That radio button
 * writes the same bit as a one-hot code into one byte of a set-mode target, and a reset button
 * unchecks the radios and zeroes that byte. Combo boxes toggle one bit of an allowed-modes target
 * by their text. The remote text boxes share the field lastvalue: Enter stores the current text;
 * Return or Leave parses, range-checks and scales it before writing under the form's lock; a
 * rejected entry shows a message and restores lastvalue.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Caldelio;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	public partial class FormUIxxx_fw_0205 : System.Windows.Forms.Form
	{
		#region Ev hand

				
			/// <summary>
			/// Checking passes 0x800 as both mask and value for presencemodeeditmask, and
			/// unchecking passes the same mask with zero. The matching radio button's Enabled state
			/// follows the check box, so it can be picked only while its allow bit is being set.
			/// </summary>
			private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChB_Modes_DayNight_NightManual.Checked == true)
				{
					SetMaskValue(0x800,0x800,presencemodeeditmask);
					Rb_Modes_DayNight_NightManual.Enabled=true;	
				}
				else
				{
					SetMaskValue(0x800,0x000,presencemodeeditmask);
					Rb_Modes_DayNight_NightManual.Enabled=false;
				}
			}

			/// <summary>
			/// Same pattern with bit 0x1000, also in presencemodeeditmask.
			/// </summary>
			private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChB_Modes_DayNight_Off.Checked == true)
				{
					SetMaskValue(0x1000,0x1000,presencemodeeditmask);	
					Rb_Modes_DayNight_Off.Enabled=true;
				}
				else
				{
					SetMaskValue(0x1000,0x000,presencemodeeditmask);
					Rb_Modes_DayNight_Off.Enabled=false;
				}
			}

			/// <summary>
			/// Bit 0x2000, written here to daynightmodeeditmask rather than presencemodeeditmask.
			/// </summary>
			private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChB_Modes_DayNight_Automode.Checked == true)
				{
					SetMaskValue(0x2000,0x2000,daynightmodeeditmask);	
					Rb_Modes_DayNight_Automode.Enabled=true;
				}
				else
				{
					SetMaskValue(0x2000,0x000,daynightmodeeditmask);
					Rb_Modes_DayNight_Automode.Enabled=false;
				}
			}

			/// <summary>
			/// Bit 0x4000 in daynightmodeeditmask. The set-mode codes written by the radio buttons
			/// below reuse these same bit values.
			/// </summary>
			private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChB_Modes_DayNight_Holiday.Checked == true)
				{
					SetMaskValue(0x4000,0x4000,daynightmodeeditmask);	
					Rb_Modes_DayNight_Holiday.Enabled=true;
				}
				else
				{
					SetMaskValue(0x4000,0x000,daynightmodeeditmask);
					Rb_Modes_DayNight_Holiday.Enabled=false;
				}
			}

			/// <summary>
			/// Passes mask 0xff00 with code 0x0100, a one-hot value in the high byte of
			/// setdaynightmode. The handler does not read Checked, so it writes on both checking
			/// and unchecking, and the handler raised last decides the stored code.
			/// </summary>
			private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0100,setdaynightmode);
			}

			/// <summary>
			/// Code 0x0200, one bit above the previous button's code.
			/// </summary>
			private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0200,setdaynightmode);
			}

			/// <summary>
			/// Code 0x0400 in the same high byte.
			/// </summary>
			private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0400,setdaynightmode);	
			}

			/// <summary>
			/// Code 0x0800, the same bit the NightManual check box uses as its allow bit.
			/// </summary>
			private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0800,setdaynightmode);	
			}

			/// <summary>
			/// Code 0x1000 matches the Off allow bit.
			/// </summary>
			private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x1000,setdaynightmode);	
			}

			/// <summary>
			/// Code 0x2000 matches the Automode allow bit.
			/// </summary>
			private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x2000,setdaynightmode);	
			}

			/// <summary>
			/// Code 0x4000 is the highest in this group, and every code stays inside the 0xff00
			/// mask that these handlers pass.
			/// </summary>
			private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x4000,setdaynightmode);	
			}

			/// <summary>
			/// Compares the visible text, so only the exact strings "Disabled" and "Enabled" cause
			/// a write. Any other text leaves bit 0x400 of allowedoperationmodes untouched.
			/// </summary>
			private void CbModesHeatCool_SelectedIndexChanged(object sender, System.EventArgs e)
			{
				if(CbModesHeatCool.Text=="Disabled")
				{
					SetMaskValue(0x400,0x0000,allowedoperationmodes);
				}
				if(CbModesHeatCool.Text=="Enabled")
				{
					SetMaskValue(0x400,0x400,allowedoperationmodes);
				}
			}	

			/// <summary>
			/// Heat/cool codes use the high byte (mask 0xff00) of setfanmode, while fan codes use
			/// its low byte. The radio handlers write their code even when a button is unchecked,
			/// so the zero write must come after the five unchecks; otherwise the code of the
			/// button just unchecked would stay stored.
			/// </summary>
			private void BtModesHeatCoolReset_Click(object sender, System.EventArgs e)
			{
				RbModesHeatCoolSetOff.Checked=false;
				RbModesHeatCoolSetHeatonly.Checked=false;
				RbModesHeatCoolSetCoolonly.Checked=false;
				RbModesHeatCoolSetFanonly.Checked=false;
				RbModesHeatCoolSetAuto.Checked=false;
				SetMaskValue(0xff00,0x0000,setfanmode);
			}

			/// <summary>
			/// Passes fanmodeeditmask, the same target as the fan group's eeprom button, so both
			/// buttons act on the register that holds the heat/cool allow bits and the fan allow
			/// bits.
			/// </summary>
			private void BtModesHeatCoolWriteToEeprom_Click(object sender, System.EventArgs e)
			{
				SetValuetoeeprom(fanmodeeditmask);
			}		

			/// <summary>
			/// Heat/cool allow bits run from 0x100 to 0x1000 in fanmodeeditmask, above the fan bits
			/// 0x1 to 0x10, so the two groups share one target without overlapping.
			/// </summary>
			private void ChbModesHeatCoolOff_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesHeatCoolOff.Checked == true)
				{
					SetMaskValue(0x100,0x100,fanmodeeditmask);	
					RbModesHeatCoolSetOff.Enabled=true;
				}
				else
				{
					SetMaskValue(0x100,0x000,fanmodeeditmask);
					RbModesHeatCoolSetOff.Enabled=false;
				}
			}

			/// <summary>
			/// Allow bit 0x200 for heat-only; the radio button below writes the same value as its
			/// code.
			/// </summary>
			private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesHeatCoolHeatonly.Checked == true)
				{
					SetMaskValue(0x200,0x200,fanmodeeditmask);	
					RbModesHeatCoolSetHeatonly.Enabled=true;
				}
				else
				{
					SetMaskValue(0x200,0x000,fanmodeeditmask);
					RbModesHeatCoolSetHeatonly.Enabled=false;
				}
			}

			/// <summary>
			/// This 0x400 is a bit of fanmodeeditmask and is separate from the 0x400 bit the
			/// heat/cool combo box writes in allowedoperationmodes.
			/// </summary>
			private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesHeatCoolCoolonly.Checked == true)
				{
					SetMaskValue(0x400,0x400,fanmodeeditmask);	
					RbModesHeatCoolSetCoolonly.Enabled=true;
				}
				else
				{
					SetMaskValue(0x400,0x000,fanmodeeditmask);
					RbModesHeatCoolSetCoolonly.Enabled=false;
				}
			}

			/// <summary>
			/// Allow bit 0x800 for fan-only.
			/// </summary>
			private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesHeatCoolFanonly.Checked == true)
				{
					SetMaskValue(0x800,0x800,fanmodeeditmask);	
					RbModesHeatCoolSetFanonly.Enabled=true;
				}
				else
				{
					SetMaskValue(0x800,0x000,fanmodeeditmask);
					RbModesHeatCoolSetFanonly.Enabled=false;
				}
			}

			/// <summary>
			/// Allow bit 0x1000, the highest heat/cool bit.
			/// </summary>
			private void ChbModesHeatCoolAuto_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesHeatCoolAuto.Checked == true)
				{
					SetMaskValue(0x1000,0x1000,fanmodeeditmask);	
					RbModesHeatCoolSetAuto.Enabled=true;
				}
				else
				{
					SetMaskValue(0x1000,0x000,fanmodeeditmask);
					RbModesHeatCoolSetAuto.Enabled=false;
				}
			}

			/// <summary>
			/// Passes mask 0xff00, the high byte of setfanmode, whereas the fan-mode radio handlers
			/// pass 0xff for the low byte.
			/// </summary>
			private void RbModesHeatCoolSetOff_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0100,setfanmode);
			}

			/// <summary>
			/// Code 0x0200, equal to the heat-only allow bit.
			/// </summary>
			private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0200,setfanmode);
			}

			/// <summary>
			/// Code 0x0400, equal to the cool-only allow bit.
			/// </summary>
			private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0400,setfanmode);	
			}

			/// <summary>
			/// Code 0x0800, equal to the fan-only allow bit.
			/// </summary>
			private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x0800,setfanmode);	
			}

			/// <summary>
			/// Code 0x1000, equal to the auto allow bit.
			/// </summary>
			private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff00,0x1000,setfanmode);	
			}

			/// <summary>
			/// Same exact-text test as the heat/cool combo box, here on bit 0x40 of
			/// allowedoperationmodes.
			/// </summary>
			private void CbModesFan_SelectedIndexChanged(object sender, System.EventArgs e)
			{
				if(CbModesFan.Text=="Disabled")
				{
					SetMaskValue(0x40,0x0000,allowedoperationmodes);
				}
				if(CbModesFan.Text=="Enabled")
				{
					SetMaskValue(0x40,0x40,allowedoperationmodes);
				}
			}	

			/// <summary>
			/// Zeroes the low byte (mask 0xff) of setfanmode after the unchecks and leaves the
			/// heat/cool code in the high byte. The order matters for the same reason as in the
			/// heat/cool reset.
			/// </summary>
			private void BtModesFanReset_Click(object sender, System.EventArgs e)
			{
				RbModesFanSetAuto.Checked = false;
				RbModesFanSetOff.Checked = false;
				RbModesFanSetMan1.Checked = false;
				RbModesFanSetMan2.Checked = false;
				RbModesFanSetMan3.Checked = false;
				SetMaskValue(0xff,0x0000,setfanmode);
			}

			/// <summary>
			/// Same target as the heat/cool eeprom button.
			/// </summary>
			private void BtModesFanWriteToEeprom_Click(object sender, System.EventArgs e)
			{
				SetValuetoeeprom(fanmodeeditmask);
			}

			/// <summary>
			/// Fan allow bits take one bit each, from 0x1 to 0x10, in the low byte of
			/// fanmodeeditmask.
			/// </summary>
			private void ChbModesFanAuto_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesFanAuto.Checked == true)
				{
					SetMaskValue(0x1,0x1,fanmodeeditmask);	
					RbModesFanSetAuto.Enabled=true;
				}
				else
				{
					SetMaskValue(0x1,0x000,fanmodeeditmask);
					RbModesFanSetAuto.Enabled=false;
				}
			}

			/// <summary>
			/// Allow bit 0x2 for fan off.
			/// </summary>
			private void ChbModesFanOff_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesFanOff.Checked == true)
				{
					SetMaskValue(0x2,0x2,fanmodeeditmask);	
					RbModesFanSetOff.Enabled=true;
				}
				else
				{
					SetMaskValue(0x2,0x000,fanmodeeditmask);
					RbModesFanSetOff.Enabled=false;
				}
			}

			/// <summary>
			/// Allow bit 0x4 for the first manual fan mode.
			/// </summary>
			private void ChbModesFanMan1_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesFanMan1.Checked == true)
				{
					SetMaskValue(0x4,0x4,fanmodeeditmask);	
					RbModesFanSetMan1.Enabled=true;
				}
				else
				{
					SetMaskValue(0x4,0x000,fanmodeeditmask);
					RbModesFanSetMan1.Enabled=false;
				}
			}

			/// <summary>
			/// Allow bit 0x8 for the second manual fan mode.
			/// </summary>
			private void ChbModesFanMan2_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesFanMan2.Checked == true)
				{
					SetMaskValue(0x8,0x8,fanmodeeditmask);	
					RbModesFanSetMan2.Enabled=true;
				}
				else
				{
					SetMaskValue(0x8,0x000,fanmodeeditmask);
					RbModesFanSetMan2.Enabled=false;
				}
			}

			/// <summary>
			/// Allow bit 0x10 for the third manual fan mode.
			/// </summary>
			private void ChbModesFanMan3_CheckedChanged(object sender, System.EventArgs e)
			{
				if(ChbModesFanMan3.Checked == true)
				{
					SetMaskValue(0x10,0x10,fanmodeeditmask);	
					RbModesFanSetMan3.Enabled=true;
				}
				else
				{
					SetMaskValue(0x10,0x000,fanmodeeditmask);
					RbModesFanSetMan3.Enabled=false;
				}
			}

			/// <summary>
			/// Low-byte code 0x1 under mask 0xff. Each fan code equals its allow bit; for example,
			/// Man2 writes 0x8 and its check box sets 0x8.
			/// </summary>
			private void RbModesFanSetAuto_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff,0x1,setfanmode);
			}

			/// <summary>
			/// Code 0x2 for fan off.
			/// </summary>
			private void RbModesFanSetOff_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff,0x2,setfanmode);
			}

			/// <summary>
			/// Code 0x4 for Man1.
			/// </summary>
			private void RbModesFanSetMan1_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff,0x4,setfanmode);	
			}

			/// <summary>
			/// Code 0x8 for Man2.
			/// </summary>
			private void RbModesFanSetMan2_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff,0x8,setfanmode);	
			}

			/// <summary>
			/// Code 0x10, the largest fan code, well inside the 0xff mask.
			/// </summary>
			private void RbModesFanSetMan3_CheckedChanged(object sender, System.EventArgs e)
			{
				SetMaskValue(0xff,0x10,setfanmode);	
			}

			/// <summary>
			/// Writes bit 0x400 of the numbered target 64, using the same exact-text test as the
			/// other combo boxes.
			/// </summary>
			private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, System.EventArgs e)
			{
				if(CbModesUserPaternEnable.Text=="Disabled")
				{
					SetMaskValue(0x400,0x0000,64);
				}
				if(CbModesUserPaternEnable.Text=="Enabled")
				{
					SetMaskValue(0x400,0x400,64);
				}
			}	

			/// <summary>
			/// Clears the low byte of target 21 after unchecking the five pattern buttons. Those
			/// radio handlers write only while allowwrite is true, so with allowwrite false the
			/// unchecks send nothing and this final write is the only change.
			/// </summary>
			private void BtModesUserPatternReset_Click(object sender, System.EventArgs e)
			{
				RbModesUserPaternSet1.Checked = false;
				RbModesUserPaternSet2.Checked = false;
				RbModesUserPaternSet3.Checked = false;
				RbModesUserPaternSet4.Checked = false;
				RbModesUserPaternSet5.Checked = false;
				SetMaskValue(0xff,0x0000,21);
			}

			private void BtModesUserpatternWriteToEeprom_Click(object sender, System.EventArgs e)
			{
				// Saves the allow bits in target 68.
				SetValuetoeeprom(68);
			}

			/// <summary>
			/// Does nothing while allowwrite is false: neither allow bit 0x1 in target 68 nor the
			/// radio button's Enabled state changes. The box can therefore be set with allowwrite
			/// false without any write.
			/// </summary>
			private void CbModesUserPatern1_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					if(CbModesUserPatern1.Checked == true)
					{
						SetMaskValue(0x1,0x1,68);	
						RbModesUserPaternSet1.Enabled=true;
					}
					else
					{
						SetMaskValue(0x1,0x000,68);
						RbModesUserPaternSet1.Enabled=false;
					}
				}
			}

			/// <summary>
			/// Pattern 2 uses allow bit 0x2 in target 68, gated like pattern 1.
			/// </summary>
			private void CbModesUserPatern2_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					if(CbModesUserPatern2.Checked == true)
					{
						SetMaskValue(0x2,0x2,68);	
						RbModesUserPaternSet2.Enabled=true;
					}
					else
					{
						SetMaskValue(0x2,0x000,68);
						RbModesUserPaternSet2.Enabled=false;
					}
				}
			}

			/// <summary>
			/// Pattern 3 uses allow bit 0x4.
			/// </summary>
			private void CbModesUserPatern3_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					if(CbModesUserPatern3.Checked == true)
					{
						SetMaskValue(0x4,0x4,68);	
						RbModesUserPaternSet3.Enabled=true;
					}
					else
					{
						SetMaskValue(0x4,0x000,68);
						RbModesUserPaternSet3.Enabled=false;
					}
				}
			}

			/// <summary>
			/// Pattern 4 uses allow bit 0x8.
			/// </summary>
			private void CbModesUserPatern4_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					if(CbModesUserPatern4.Checked == true)
					{
						SetMaskValue(0x8,0x8,68);	
						RbModesUserPaternSet4.Enabled=true;
					}
					else
					{
						SetMaskValue(0x8,0x000,68);
						RbModesUserPaternSet4.Enabled=false;
					}
				}
			}

			/// <summary>
			/// Pattern 5 uses allow bit 0x10, the highest pattern bit.
			/// </summary>
			private void CbModesUserPatern5_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					if(CbModesUserPatern5.Checked == true)
					{
						SetMaskValue(0x10,0x10,68);	
						RbModesUserPaternSet5.Enabled=true;
					}
					else
					{
						SetMaskValue(0x10,0x000,68);
						RbModesUserPaternSet5.Enabled=false;
					}
				}
			}

			/// <summary>
			/// Writes one-hot code 0x1 into the low byte of target 21, gated by allowwrite like the
			/// check boxes. As with the other radio handlers, unchecking also writes.
			/// </summary>
			private void RbModesUserPaternSet1_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					SetMaskValue(0xff,0x1,21);	
				}
			}

			/// <summary>
			/// Code 0x2 for pattern 2.
			/// </summary>
			private void RbModesUserPaternSet2_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					SetMaskValue(0xff,0x2,21);
				}
			}

			/// <summary>
			/// Code 0x4 for pattern 3.
			/// </summary>
			private void RbModesUserPaternSet3_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					SetMaskValue(0xff,0x4,21);	
				}
			}

			/// <summary>
			/// Code 0x8 for pattern 4.
			/// </summary>
			private void RbModesUserPaternSet4_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					SetMaskValue(0xff,0x8,21);
				}
			}

			/// <summary>
			/// Code 0x10 matches the pattern-5 allow bit.
			/// </summary>
			private void RbModesUserPaternSet5_CheckedChanged(object sender, System.EventArgs e)
			{
				if(allowwrite == true)
				{
					SetMaskValue(0xff,0x10,21);	
				}
			}

			#endregion

			#region Rozšíøit hlavièku

			/// <summary>
			/// Saves the text shown when the box gains focus. lastvalue is one field shared by
			/// every remote text box, so each Enter overwrites it, and a rejected entry goes back
			/// to what its own box showed on entry.
			/// </summary>
			private void Tb_Rem0_Value_Enter(object sender, System.EventArgs e)
			{
				lastvalue=Tb_Rem0_Value.Text;
			}

			/// <summary>
			/// Acts only on Return; other keys pass through unchanged. A parse failure, such as
			/// empty or non-numeric text, throws inside the try, and the catch shows the same
			/// message and restores lastvalue.
			/// </summary>
			private void Tb_Rem0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if(e.KeyCode==Keys.Return)
					{
						// The XOR accepts a value only when exactly one test holds. For example,
						// 50 gives true^false and passes, 250 gives false^false and is rejected,
						// and -250 gives true^true and is rejected. The accepted range is
						// therefore above -200 and up to 199.99, parsed in the current culture's
						// number format.
						if(((Convert.ToDouble(Tb_Rem0_Value.Text)<=199.99))^(Convert.ToDouble(Tb_Rem0_Value.Text)<=-200))
						{
							// The write and the lastvalue update both run while the lock on the
							// form is held.
							Monitor.Enter(this);
							// Scales to hundredths and rounds to the nearest integer before
							// SetValue writes to remote0. For example, 12.34 becomes 1234 and -0.5
							// becomes -50.
							long tmpI=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text)*100);
							SetValue(tmpI,remote0);
							// Storing the accepted text makes it the fallback for the next
							// rejected entry.
							lastvalue=Tb_Rem0_Value.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message,caption,buttons);
							// A number out of range puts back the text saved on Enter or after the
							// last accepted write.
							Tb_Rem0_Value.Text=lastvalue;
						}
					}
				}
				catch(Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Value.Text=lastvalue;
				}
			}
			/// <summary>
			/// Runs the same check and write when focus leaves, so a value typed without pressing
			/// Return is still sent. Pressing Return and then leaving writes the value twice.
			/// </summary>
			private void Tb_Rem0_Value_Leave(object sender, System.EventArgs e)
			{
				try
				{
					if(((Convert.ToDouble(Tb_Rem0_Value.Text)<=199.99))^(Convert.ToDouble(Tb_Rem0_Value.Text)<=-200))
					{
						Monitor.Enter(this);
						long tmpI=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text)*100);
						// Same hundredths value into remote0 as on Return.
						SetValue(tmpI,remote0);
						lastvalue=Tb_Rem0_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message,caption,buttons);
						Tb_Rem0_Value.Text=lastvalue;
					}
				}
				catch(Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Value.Text=lastvalue;
				}
			}
			/// <summary>
			/// Stores the step text for restoring on rejection.
			/// </summary>
			private void Tb_Rem0_Step_Enter(object sender, System.EventArgs e)
			{
				lastvalue=Tb_Rem0_Step.Text;
			}

			private void Tb_Rem0_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if(e.KeyCode==Keys.Return)
					{
						// Same XOR scheme with bounds 2.55 and 0. For example, 1.2 passes, 0 and
						// -1 make both tests true, and 3 makes both false. Zero is therefore
						// rejected, and the range is above 0 up to 2.55.
						if(((Convert.ToDouble(Tb_Rem0_Step.Text)<=2.55))^(Convert.ToDouble(Tb_Rem0_Step.Text)<=0.00))
						{
							Monitor.Enter(this);
							// 2.55 scales to 255 after rounding and fits the ushort cast. The code
							// is then written under mask 0xff into the low byte of step2.
							ushort tmpI=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text)*100);
							SetMaskValue(0xff,tmpI,step2);
							lastvalue=Tb_Rem0_Step.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (0 -> 2,55)";
							string caption = "Only number (0 -> 2,55)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message,caption,buttons);
							Tb_Rem0_Step.Text=lastvalue;
						}
					}
				}
				catch(Exception)
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Step.Text=lastvalue;
				}
			}

			/// <summary>
			/// Repeats the KeyDown check, scaling and masked write when focus is lost.
			/// </summary>
			private void Tb_Rem0_Step_Leave(object sender, System.EventArgs e)
			{
				try
				{
					if(((Convert.ToDouble(Tb_Rem0_Step.Text)<=2.55))^(Convert.ToDouble(Tb_Rem0_Step.Text)<=0.00))
					{
						Monitor.Enter(this);
						ushort tmpI=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text)*100);
						// Same low-byte write to step2 as on Return.
						SetMaskValue(0xff,tmpI,step2);
						lastvalue=Tb_Rem0_Step.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message,caption,buttons);
						Tb_Rem0_Step.Text=lastvalue;
					}
				}
				catch(Exception)
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Step.Text=lastvalue;
				}
			}

			/// <summary>
			/// Stores the minimum text in the shared lastvalue.
			/// </summary>
			private void Tb_Rem0_Min_Enter(object sender, System.EventArgs e)
			{
				lastvalue=Tb_Rem0_Min.Text;
			}

			private void Tb_Rem0_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if(e.KeyCode==Keys.Return)
					{
						// Same acceptance range as the value box: above -200 up to 199.99.
						if(((Convert.ToDouble(Tb_Rem0_Min.Text)<=199.99))^(Convert.ToDouble(Tb_Rem0_Min.Text)<=-200))
						{
							Monitor.Enter(this);
							long tmpI=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text)*100);
							// Writes the minimum to minremote0 in hundredths; for example, -5.25
							// becomes -525.
							SetValue(tmpI,minremote0);
							lastvalue=Tb_Rem0_Min.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message,caption,buttons);
							Tb_Rem0_Min.Text=lastvalue;
						}
					}
				}
				catch(Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Min.Text=lastvalue;
				}
			}

			/// <summary>
			/// Focus-loss version of the minimum write.
			/// </summary>
			private void Tb_Rem0_Min_Leave(object sender, System.EventArgs e)
			{
				try
				{
					if(((Convert.ToDouble(Tb_Rem0_Min.Text)<=199.99))^(Convert.ToDouble(Tb_Rem0_Min.Text)<=-200))
					{
						Monitor.Enter(this);
						long tmpI=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text)*100);
						SetValue(tmpI,minremote0);
						lastvalue=Tb_Rem0_Min.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message,caption,buttons);
						Tb_Rem0_Min.Text=lastvalue;
					}
				}
				catch(Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Min.Text=lastvalue;
				}
			}

			/// <summary>
			/// Stores the maximum text in the shared lastvalue.
			/// </summary>
			private void Tb_Rem0_Max_Enter(object sender, System.EventArgs e)
			{
				lastvalue=Tb_Rem0_Max.Text;
			}

			private void Tb_Rem0_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if(e.KeyCode==Keys.Return)
					{
						if(((Convert.ToDouble(Tb_Rem0_Max.Text)<=199.99))^(Convert.ToDouble(Tb_Rem0_Max.Text)<=-200))
						{
							Monitor.Enter(this);
							long tmpI=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text)*100);
							// Writes the maximum to maxremote0 in hundredths, scaled the same way
							// as the minimum.
							SetValue(tmpI,maxremote0);
							lastvalue=Tb_Rem0_Max.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message,caption,buttons);
							Tb_Rem0_Max.Text=lastvalue;
						}
					}
				}
				catch(Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Max.Text=lastvalue;
				}
			}

			/// <summary>
			/// Focus-loss version of the maximum write.
			/// </summary>
			private void Tb_Rem0_Max_Leave(object sender, System.EventArgs e)
			{
				try
				{
					if(((Convert.ToDouble(Tb_Rem0_Max.Text)<=199.99))^(Convert.ToDouble(Tb_Rem0_Max.Text)<=-200))
					{
						Monitor.Enter(this);
						long tmpI=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text)*100);
						SetValue(tmpI,maxremote0);
						lastvalue=Tb_Rem0_Max.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message,caption,buttons);
						Tb_Rem0_Max.Text=lastvalue;
					}
				}
				catch(Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_Max.Text=lastvalue;
				}
			}

			private void Tb_Rem0_ShowPlace_Enter(object sender, System.EventArgs e)
			{
				lastvalue=Tb_Rem0_ShowPlace.Text;
			}

			private void Tb_Rem0_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if(e.KeyCode==Keys.Return)
					{
						// The range 0 to 2 is checked here.
						if((Convert.ToDouble(Tb_Rem0_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text)<=2))
						{
							Monitor.Enter(this);
							try
							{
							// Fractional values inside 0 to 2 round to the nearest integer; for
							// example, 1.6 becomes 2 and 0.4 becomes 0.
							short tmpDEC=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
							// The setting places come from Tb_Rem0_SetPlace and are not
							// range-checked here. Text there that fails to parse throws, and the
							// outer catch then restores this box and shows this box's message.
							short tmpSetDec=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
							// Packs SetPlace into the high byte and ShowPlace into the low byte:
							// SetPlace 1 and ShowPlace 2 give 256 + 2 = 258 for decplaces3.
							// Convert.ToInt16 throws OverflowException once the shifted value
							// exceeds 32767, which happens for SetPlace 128 or more.
							long tmpShowSetDec=(Convert.ToInt16(tmpSetDec<<8)+Convert.ToInt16(tmpDEC));
							SetValue(tmpShowSetDec,decplaces3);
							lastvalue=Tb_Rem0_ShowPlace.Text;
							}
							finally
							{
							// The finally releases the lock when the SetPlace conversion or the
							// packing throws, before the exception reaches the outer catch.
							Monitor.Exit(this);
							}
						}
						else
						{
							string message = "Only number (0 -> 2)";
							string caption = "Only number (0 -> 2)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message,caption,buttons);
							Tb_Rem0_ShowPlace.Text=lastvalue;
						}
					}
				}
				catch(Exception)
				{
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_ShowPlace.Text=lastvalue;
				}
			}

			/// <summary>
			/// Runs the same packed write of both place counts on focus loss. A ShowPlace change
			/// sent this way still uses the current SetPlace text for the high byte.
			/// </summary>
			private void Tb_Rem0_ShowPlace_Leave(object sender, System.EventArgs e)
			{
				try
				{
					if((Convert.ToDouble(Tb_Rem0_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text)<=2))
					{
						Monitor.Enter(this);
						try
						{
						short tmpDEC=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
						short tmpSetDec=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
						long tmpShowSetDec=(Convert.ToInt16(tmpSetDec<<8)+Convert.ToInt16(tmpDEC));
						SetValue(tmpShowSetDec,decplaces3);
						lastvalue=Tb_Rem0_ShowPlace.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message,caption,buttons);
						Tb_Rem0_ShowPlace.Text=lastvalue;
					}
				}
				catch(Exception)
				{
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message,caption,buttons);
					Tb_Rem0_ShowPlace.Text=lastvalue;
				}
			}

			/// <summary>
			/// Stores the SetPlace text in the shared lastvalue. The ShowPlace handlers read this
			/// box's text to build the high byte of decplaces3.
			/// </summary>
			private void Tb_Rem0_SetPlace_Enter(object sender, System.EventArgs e)
			{
				lastvalue=Tb_Rem0_SetPlace.Text;
			}
			#endregion

	}
}
