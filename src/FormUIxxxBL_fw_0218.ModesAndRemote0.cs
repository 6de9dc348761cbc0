/*
 * Handles the edits on a settings form's mode and remote pages: check boxes, radio buttons, combo
 * boxes and text boxes each turn a user action into a SetMaskValue, SetValue or SetValuetoeeprom
 * call on a numbered location or a location field. Check boxes pass a single bit as mask and value
 * to mark a mode, and enable the matching radio button. Radio buttons pass one bit within a
 * byte-wide mask to pick the current mode. Text box handlers share the lastvalue field: Enter
 * saves the text, and a rejected entry on Return or Leave restores it. Accepted numbers are scaled
 * by 100 or packed into bytes, then written under a lock on the form.
 */
namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0218 : System.Windows.Forms.Form
	{		
		/// <summary>
		/// Bits 10, 11 and 12 of the location in fanmodeeditmask belong to these three heat/cool
		/// check boxes; the fan check boxes further down use bits 0 to 4 of the same location.
		/// Checking passes the bit as both mask and value, unchecking passes 0. The matching radio
		/// button is enabled only while its box is ticked, so a mode can be picked only when its
		/// bit was passed.
		/// </summary>
		private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolCoolonly.Checked)
			{
				SetMaskValue((1<<10),(1<<10),fanmodeeditmask);
				RbModesHeatCoolSetCoolonly.Enabled=true;
			}	
			else
			{ 
				SetMaskValue((1<<10),0,fanmodeeditmask);
				RbModesHeatCoolSetCoolonly.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern as the cool-only box, on bit 11 (2048).
		/// </summary>
		private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolFanonly.Checked)
			{
				SetMaskValue((1<<11),(1<<11),fanmodeeditmask);
				RbModesHeatCoolSetFanonly.Enabled=true;
			}	
			else
			{ 
				SetMaskValue((1<<11),0,fanmodeeditmask);
				RbModesHeatCoolSetFanonly.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern on bit 12 (4096).
		/// </summary>
		private void ChbModesHeatCoolAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolAuto.Checked)
			{
				SetMaskValue((1<<12),(1<<12),fanmodeeditmask);
				RbModesHeatCoolSetAuto.Enabled=true;
			}	
			else
			{ 
				SetMaskValue((1<<12),0,fanmodeeditmask);
				RbModesHeatCoolSetAuto.Enabled=false;
			}
		}

		/// <summary>
		/// The heat/cool radio buttons share the mask 255L&lt;&lt;8, bits 8 to 15 of setfanmode,
		/// and each passes one bit of that byte; here bit 0 of the byte gives 1&lt;&lt;8 = 256. The
		/// fan radio buttons use the low byte (mask 255) of the same location, so the two groups
		/// pass masks that don't overlap.
		/// </summary>
		private void RbModesHeatCoolSetOff_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L<<8,(1)<<8,setfanmode);
		}

		/// <summary>
		/// Bit 1 of the upper byte: (1&lt;&lt;1)&lt;&lt;8 = 512.
		/// </summary>
		private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L<<8,(1<<1)<<8,setfanmode);
		}

		/// <summary>
		/// Bit 2 of the upper byte: (1&lt;&lt;2)&lt;&lt;8 = 1024.
		/// </summary>
		private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L<<8,(1<<2)<<8,setfanmode);
		}

		/// <summary>
		/// Bit 3 of the upper byte: (1&lt;&lt;3)&lt;&lt;8 = 2048.
		/// </summary>
		private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L<<8,(1<<3)<<8,setfanmode);
		}

		/// <summary>
		/// Bit 4 of the upper byte: (1&lt;&lt;4)&lt;&lt;8 = 4096.
		/// </summary>
		private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255L<<8,(1<<4)<<8,setfanmode);
		}

		/// <summary>
		/// Only the exact texts "Disabled" and "Enabled" lead to a call, passing 0 or bit 6 (64)
		/// for allowedoperationmodes; any other text, an empty one included, passes nothing.
		/// </summary>
		private void CbModesFan_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			if (CbModesFan.Text=="Disabled")
			{
				SetMaskValue(1<<6,0,allowedoperationmodes);
			}
			if (CbModesFan.Text=="Enabled")
			{
				SetMaskValue(1<<6,1<<6,allowedoperationmodes);
			}
		}

		/// <summary>
		/// Clears the fan selection in the low byte of setfanmode. Only mask 255 is passed, so bits
		/// 8 to 15, where the heat/cool radio buttons put their choice, are outside this call.
		/// </summary>
		private void BtModesFanReset_Click(object sender, System.EventArgs e)
		{
			RbModesFanSetAuto.Checked = false;
			RbModesFanSetOff.Checked = false;
			RbModesFanSetMan1.Checked = false;
			RbModesFanSetMan2.Checked = false;
			RbModesFanSetMan3.Checked = false;
			// Unchecking each radio button above raises its CheckedChanged handler, which passes
			// that button's own bit; this call comes last, so 0 is the final value passed for the
			// low byte.
			SetMaskValue(255,0,setfanmode);
		}

		/// <summary>
		/// Writes only the location in fanmodeeditmask, the one the fan and heat/cool check boxes
		/// change; the radio-button choices passed for setfanmode are not part of this call.
		/// </summary>
		private void BtModesFanWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			SetValuetoeeprom(fanmodeeditmask);
		}

		/// <summary>
		/// Bit 0 (1) of fanmodeeditmask. Unlike the user-pattern boxes, these fan handlers don't
		/// test allowwrite, so they pass their bit also when the box is changed by code.
		/// </summary>
		private void ChbModesFanAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanAuto.Checked)
			{
				SetMaskValue(1,1,fanmodeeditmask);
				RbModesFanSetAuto.Enabled=true;
			}
			else
			{
				SetMaskValue(1,0,fanmodeeditmask);
				RbModesFanSetAuto.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern on bit 1 (2).
		/// </summary>
		private void ChbModesFanOff_CheckedChanged(object sender, System.EventArgs e)
		{

			if (ChbModesFanOff.Checked)
			{
				SetMaskValue(1<<1,1<<1,fanmodeeditmask);
				RbModesFanSetOff.Enabled=true;
			}
			else
			{
				SetMaskValue(1<<1,0,fanmodeeditmask);
				RbModesFanSetOff.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern on bit 2 (4).
		/// </summary>
		private void ChbModesFanMan1_CheckedChanged(object sender, System.EventArgs e)
		{

			if (ChbModesFanMan1.Checked)
			{
				SetMaskValue(1<<2,1<<2,fanmodeeditmask);
				RbModesFanSetMan1.Enabled=true;
			}
			else
			{
				SetMaskValue(1<<2,0,fanmodeeditmask);
				RbModesFanSetMan1.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern on bit 3 (8).
		/// </summary>
		private void ChbModesFanMan2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanMan2.Checked)
			{	
				SetMaskValue(1<<3,1<<3,fanmodeeditmask);
				RbModesFanSetMan2.Enabled=true;
			}
			else
			{
				SetMaskValue(1<<3,0,fanmodeeditmask);
				RbModesFanSetMan2.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern on bit 4 (16).
		/// </summary>
		private void ChbModesFanMan3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanMan3.Checked)
			{
				SetMaskValue(1<<4,1<<4,fanmodeeditmask);
				RbModesFanSetMan3.Enabled=true;
			}
			else
			{
				SetMaskValue(1<<4,0,fanmodeeditmask);
				RbModesFanSetMan3.Enabled=false;
			}
		}

		/// <summary>
		/// Fan radio buttons pass one bit under mask 255, the low byte of setfanmode: Auto 1, Off
		/// 2, Man1 4, Man2 8, Man3 16. CheckedChanged runs on both check and uncheck, and the
		/// handler passes the same value either way.
		/// </summary>
		private void RbModesFanSetAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255,1,setfanmode);
		}

		private void RbModesFanSetOff_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255,1<<1,setfanmode);
		}

		private void RbModesFanSetMan1_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255,1<<2,setfanmode);
		}

		private void RbModesFanSetMan2_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255,1<<3,setfanmode);
		}

		private void RbModesFanSetMan3_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(255,1<<4,setfanmode);
		}

		/// <summary>
		/// Uses the fixed location 64: "Disabled" passes 0 and "Enabled" passes bit 10 (1024); any
		/// other text passes nothing.
		/// </summary>
		private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			if (CbModesUserPaternEnable.Text=="Disabled")
			{
				SetMaskValue(1<<10,0,64);
			}
			if (CbModesUserPaternEnable.Text=="Enabled")
			{
				SetMaskValue(1<<10,1<<10,64);
			}
		}

		/// <summary>
		/// While allowwrite is false the radio handlers skip their calls, so of this method only
		/// the final call reaches location 21.
		/// </summary>
		private void BtModesUserPatternReset_Click(object sender, System.EventArgs e)
		{
			RbModesUserPaternSet1.Checked = false;
			RbModesUserPaternSet2.Checked = false;
			RbModesUserPaternSet3.Checked = false;
			RbModesUserPaternSet4.Checked = false;
			RbModesUserPaternSet5.Checked = false;
			// This clears the low byte at location 21, the selected user pattern, after the radio
			// buttons are unchecked.
			SetMaskValue(255,0,21);
		}

		/// <summary>
		/// Only location 68 is written; the selection at location 21 is not part of this call.
		/// </summary>
		private void BtModesUserpatternWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			// Location 68, the allowed patterns, is written to the device memory here.
			SetValuetoeeprom(68);
		}
		
		/// <summary>
		/// Pattern check boxes pass bits 0 to 4 of location 68 and enable the matching radio
		/// button, but only while allowwrite is true. When it is false, neither the value nor the
		/// radio button's Enabled state changes, so setting the boxes by code at that time passes
		/// nothing to location 68.
		/// </summary>
		private void CbModesUserPatern1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern1.Checked)
				{
					SetMaskValue(1,1,68);
					RbModesUserPaternSet1.Enabled=true;
				}
				else
				{
					SetMaskValue(1,0,68);
					RbModesUserPaternSet1.Enabled=false;
				}
			}
		}

		/// <summary>
		/// Same pattern on bit 1 (2).
		/// </summary>
		private void CbModesUserPatern2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern2.Checked)
				{
					SetMaskValue(1<<1,1<<1,68);
					RbModesUserPaternSet2.Enabled=true;
				}
				else
				{
					SetMaskValue(1<<1,0,68);
					RbModesUserPaternSet2.Enabled=false;
				}
			}
		}

		/// <summary>
		/// Same pattern on bit 2 (4).
		/// </summary>
		private void CbModesUserPatern3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern3.Checked)
				{
					SetMaskValue(1<<2,1<<2,68);
					RbModesUserPaternSet3.Enabled=true;
				}
				else
				{
					SetMaskValue(1<<2,0,68);
					RbModesUserPaternSet3.Enabled=false;
				}
			}
		}

		/// <summary>
		/// Same pattern on bit 3 (8).
		/// </summary>
		private void CbModesUserPatern4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern4.Checked)
				{
					SetMaskValue(1<<3,1<<3,68);
					RbModesUserPaternSet4.Enabled=true;
				}
				else
				{
					SetMaskValue(1<<3,0,68);
					RbModesUserPaternSet4.Enabled=false;
				}
			}
		}

		/// <summary>
		/// Same pattern on bit 4 (16).
		/// </summary>
		private void CbModesUserPatern5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern5.Checked)
				{
					SetMaskValue(1<<4,1<<4,68);
					RbModesUserPaternSet5.Enabled=true;
				}
				else
				{
					SetMaskValue(1<<4,0,68);
					RbModesUserPaternSet5.Enabled=false;
				}
			}
		}

		/// <summary>
		/// Pattern radio buttons pass one bit under mask 255 at location 21: Set1 1, Set2 2, Set3
		/// 4, Set4 8, Set5 16, each only while allowwrite is true.
		/// </summary>
		private void RbModesUserPaternSet1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255,1,21);
			}
		}

		private void RbModesUserPaternSet2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255,1<<1,21);
			}
		}

		private void RbModesUserPaternSet3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255,1<<2,21);
			}
		}

		private void RbModesUserPaternSet4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255,1<<3,21);
			}
		}

		private void RbModesUserPaternSet5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(255,1<<4,21);
			}
		}

		/// <summary>
		/// lastvalue is one field shared by every text box here. Enter records this box's text so a
		/// rejected entry can be put back; it holds the right text because a box gets focus, and
		/// fires Enter, before its KeyDown or Leave.
		/// </summary>
		private void Tb_Rem0_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_Value.Text;
		}

		/// <summary>
		/// Only Return commits; any other key goes straight to the return below with nothing
		/// written. Leave repeats the same check and write, so pressing Return and then leaving the
		/// box passes the same value twice.
		/// </summary>
		private void Tb_Rem0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			double test = 0;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					
					test = System.Convert.ToDouble(Tb_Rem0_Value.Text);

					// The XOR is true when exactly one side holds, that is test <= 199.99 and test
					// > -200. Example: 50 gives true ^ false = true; -200 gives true ^ true =
					// false; 250 gives false ^ false = false.
					if (((test<=199.99) ^ (test<=-200)) == true)//XOR
					{
					
						// The form object is the lock around the scaled write and the update of
						// lastvalue.
						System.Threading.Monitor.Enter(this);
						// The text is parsed again and scaled to hundredths; Convert.ToInt64
						// rounds to the nearest whole number, so 12.5 becomes 1250 and -3.25
						// becomes -325.
						long source = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
						SetValue(source,remote0);
						lastvalue = Tb_Rem0_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// Out of range: the message is shown and the box reverts to the text saved
						// on Enter.
						System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
						Tb_Rem0_Value.Text = lastvalue;
					}
				}
				return;
			}
			catch(System.Exception)
			{
				// Parse and conversion failures show the same message and revert the same way.
				System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and write as KeyDown, but on every loss of focus, with no Return
		/// needed.
		/// </summary>
		private void Tb_Rem0_Value_Leave(object sender, System.EventArgs e)
		{
			double test = 0;
			try
			{
				test = System.Convert.ToDouble(Tb_Rem0_Value.Text);

				if (((test<=199.99) ^ (test<=-200)) == true)//XOR
				{
					
					System.Threading.Monitor.Enter(this);
					long source = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
					SetValue(source,remote0);
					lastvalue = Tb_Rem0_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
					Tb_Rem0_Value.Text = lastvalue;
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Value.Text = lastvalue;
			}
		}

		private void Tb_Rem0_Step_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_Step.Text;
		}

		/// <summary>
		/// Commits the step value on Return; it is written under mask 255 at step2 rather than
		/// through SetValue.
		/// </summary>
		private void Tb_Rem0_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			double test = 0;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					
					test = System.Convert.ToDouble(Tb_Rem0_Step.Text);

					// Accepts 0 < test <= 2.55: test <= 2.55 must hold and test <= 0 must not, so
					// 0 itself is rejected. Scaled by 100 and rounded, that gives 0 to 255 (0.004
					// rounds to 0), which fits the mask 255; 0.5 gives 50.
					if (((test<=2.55) ^ (test<=0)) == true)//XOR
					{
					
						System.Threading.Monitor.Enter(this);
						ushort source = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
						SetMaskValue(255,source,step2);
						lastvalue = Tb_Rem0_Step.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",System.Windows.Forms.MessageBoxButtons.OK);
						Tb_Rem0_Step.Text = lastvalue;
					}
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same check, scaling and write as the step KeyDown handler, run when focus leaves the
		/// box.
		/// </summary>
		private void Tb_Rem0_Step_Leave(object sender, System.EventArgs e)
		{
			double test = 0;
			try
			{
				test = System.Convert.ToDouble(Tb_Rem0_Step.Text);

				if (((test<=2.55) ^ (test<=0)) == true)//XOR
				{
					
					System.Threading.Monitor.Enter(this);
					ushort source = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
					SetMaskValue(255,source,step2);
					lastvalue = Tb_Rem0_Step.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",System.Windows.Forms.MessageBoxButtons.OK);
					Tb_Rem0_Step.Text = lastvalue;
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Step.Text = lastvalue;
			}
		}

		private void Tb_Rem0_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_Min.Text;
		}

		/// <summary>
		/// Same range and hundredths scaling as the remote value box, written to minremote0.
		/// </summary>
		private void Tb_Rem0_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			double test = 0;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					
					test = System.Convert.ToDouble(Tb_Rem0_Min.Text);

					if (((test<=199.99) ^ (test<=-200)) == true)//XOR
					{
					
						System.Threading.Monitor.Enter(this);
						long source = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
						SetValue(source,minremote0);
						lastvalue = Tb_Rem0_Min.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
						Tb_Rem0_Min.Text = lastvalue;
					}
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave version of the minimum check and write.
		/// </summary>
		private void Tb_Rem0_Min_Leave(object sender, System.EventArgs e)
		{
			double test = 0;
			try
			{
				test = System.Convert.ToDouble(Tb_Rem0_Min.Text);

				if (((test<=199.99) ^ (test<=-200)) == true)//XOR
				{
					
					System.Threading.Monitor.Enter(this);
					long source = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
					SetValue(source,minremote0);
					lastvalue = Tb_Rem0_Min.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
					Tb_Rem0_Min.Text = lastvalue;
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Min.Text = lastvalue;
			}
		}

		private void Tb_Rem0_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_Max.Text;
		}

		/// <summary>
		/// Same range and hundredths scaling, written to maxremote0.
		/// </summary>
		private void Tb_Rem0_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			double test = 0;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					
					test = System.Convert.ToDouble(Tb_Rem0_Max.Text);

					if (((test<=199.99) ^ (test<=-200)) == true)//XOR
					{
					
						System.Threading.Monitor.Enter(this);
						long source = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
						SetValue(source,maxremote0);
						lastvalue = Tb_Rem0_Max.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
						Tb_Rem0_Max.Text = lastvalue;
					}
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave version of the maximum check and write.
		/// </summary>
		private void Tb_Rem0_Max_Leave(object sender, System.EventArgs e)
		{
			double test = 0;
			try
			{
				test = System.Convert.ToDouble(Tb_Rem0_Max.Text);

				if (((test<=199.99) ^ (test<=-200)) == true)//XOR
				{
					
					System.Threading.Monitor.Enter(this);
					long source = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
					SetValue(source,maxremote0);
					lastvalue = Tb_Rem0_Max.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
					Tb_Rem0_Max.Text = lastvalue;
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_Max.Text = lastvalue;
			}
		}

		private void Tb_Rem0_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_ShowPlace.Text;
		}

		/// <summary>
		/// Accepts 0 to 2 inclusive. Fractions pass the check and are then rounded by
		/// Convert.ToInt64, so 1.4 becomes 1.
		/// </summary>
		private void Tb_Rem0_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			double test = 0;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					
					test = System.Convert.ToDouble(Tb_Rem0_ShowPlace.Text);

					if (test >= 0 && test <= 2)
					{
						
						System.Threading.Monitor.Enter(this);
						try
						{
						// Both place boxes are read whichever one changed, because they share the
						// location decplaces3: set places go in the high byte and show places in
						// the low byte. Example: set 1, show 2 gives (1<<8) + 2 = 258. The other
						// box's text is not range-checked here.
						short showpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
						short setpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_SetPlace.Text));
						long source = System.Convert.ToInt16(setpoint<<8) + System.Convert.ToInt16(showpoint);
						SetValue(source,decplaces3);
						lastvalue = Tb_Rem0_ShowPlace.Text;
						}
						finally
						{
						// The finally releases the lock even when parsing the other box's text
						// throws; that exception then reaches the outer catch, which reverts this
						// box.
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
						Tb_Rem0_ShowPlace.Text = lastvalue;
					}
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_ShowPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave version of the show-place packing; it reads both boxes just like KeyDown.
		/// </summary>
		private void Tb_Rem0_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			double test = 0;
			try
			{
				test = System.Convert.ToDouble(Tb_Rem0_ShowPlace.Text);

				if (test >= 0 && test <= 2)
				{
					
					System.Threading.Monitor.Enter(this);
					try
					{
					short showpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
					short setpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_SetPlace.Text));
					long source = System.Convert.ToInt16(setpoint<<8) + System.Convert.ToInt16(showpoint);
					SetValue(source,decplaces3);
					lastvalue = Tb_Rem0_ShowPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
					Tb_Rem0_ShowPlace.Text = lastvalue;
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_ShowPlace.Text = lastvalue;
			}
		}

		private void Tb_Rem0_SetPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_SetPlace.Text;
		}

		/// <summary>
		/// Same packing as the show-place handlers, but only this box's text is range-checked, and
		/// it is this text that lastvalue keeps or restores.
		/// </summary>
		private void Tb_Rem0_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			double test = 0;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					
					test = System.Convert.ToDouble(Tb_Rem0_SetPlace.Text);

					if (test >= 0 && test <= 2)
					{
					
						System.Threading.Monitor.Enter(this);
						try
						{
						short showpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
						short setpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_SetPlace.Text));
						long source = System.Convert.ToInt16(setpoint<<8) + System.Convert.ToInt16(showpoint);
						SetValue(source,decplaces3);
						lastvalue = Tb_Rem0_SetPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
						Tb_Rem0_SetPlace.Text = lastvalue;
					}
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_SetPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave version of the set-place packing and check.
		/// </summary>
		private void Tb_Rem0_SetPlace_Leave(object sender, System.EventArgs e)
		{
			double test = 0;
			try
			{
				test = System.Convert.ToDouble(Tb_Rem0_SetPlace.Text);

				if (test >= 0 && test <= 2)
				{
					
					System.Threading.Monitor.Enter(this);
					try
					{
					short showpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
					short setpoint = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem0_SetPlace.Text));
					long source = System.Convert.ToInt16(setpoint<<8) + System.Convert.ToInt16(showpoint);
					SetValue(source,decplaces3);
					lastvalue = Tb_Rem0_SetPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
					Tb_Rem0_SetPlace.Text = lastvalue;
				}
				return;
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem0_SetPlace.Text = lastvalue;
			}
		}

		private void Tb_Rem1_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem1_Value.Text;
		}

		/// <summary>
		/// Same Return-only check and hundredths scaling as the first remote value box. A rejected
		/// entry reverts to lastvalue, which the Enter handler for this box fills.
		/// </summary>
		private void Tb_Rem1_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			double test = 0;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					
						test = System.Convert.ToDouble(Tb_Rem1_Value.Text);

						if (((test<=199.99) ^ (test<=-200)) == true)//XOR
						{
					
							System.Threading.Monitor.Enter(this);
							long source = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
							// The second remote value goes to remote1, with the same range and
							// hundredths scaling as the first.
							SetValue(source,remote1);
							lastvalue = Tb_Rem1_Value.Text;
							System.Threading.Monitor.Exit(this);
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
							Tb_Rem1_Value.Text = lastvalue;
						}
				}
				return;
			}
			catch(System.Exception)
			{
				// A parse failure shows the shared range message and restores the saved text.
				System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);
				Tb_Rem1_Value.Text = lastvalue;
			}
		}
	}
}
