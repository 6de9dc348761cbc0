/*
 * Event handlers for a settings form that turn checkbox, radio button, combo box and text box
 * edits into writes through SetMaskValue, SetValue and SetValuetoeeprom. Checkboxes give single
 * enable bits in a mode target either the bit itself or zero, and enable the matching radio button
 * while checked. Radio buttons write one bit into either the low or the high byte of a selection
 * target. Text boxes parse a decimal, check a fixed range, scale it, and write while holding a
 * lock on the form. The shared field lastvalue is captured when a box gets focus and put back when
 * input is rejected, so each box's Enter handler must run before its KeyDown or Leave handler.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{	
	public partial class FormUIxxxBL_fw_0216 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passes bit 0x0400 as the mask to fanmodeeditmask, with the bit itself as the value when
		/// checked and 0 when cleared. The Cool-only radio is enabled exactly while this box is
		/// checked.
		/// </summary>
		private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolCoolonly.Checked)
			{	
				SetMaskValue(0x0400,0x0400,fanmodeeditmask);
				RbModesHeatCoolSetCoolonly.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x0400,0x0000,fanmodeeditmask);
				RbModesHeatCoolSetCoolonly.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern as the Cool-only box, using bit 0x0800 and the Fan-only radio.
		/// </summary>
		private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolFanonly.Checked)
			{	
				SetMaskValue(0x0800,0x0800,fanmodeeditmask);
				RbModesHeatCoolSetFanonly.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x0800,0x0000,fanmodeeditmask);
				RbModesHeatCoolSetFanonly.Enabled=false;
			}
		}

		/// <summary>
		/// Same pattern, using bit 0x1000 and the Auto radio of the heat/cool group. The three
		/// heat/cool bits 0x0400, 0x0800 and 0x1000 do not overlap the fan bits 0x0001 to 0x0010
		/// used further down.
		/// </summary>
		private void ChbModesHeatCoolAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesHeatCoolAuto.Checked)
			{	
				SetMaskValue(0x1000,0x1000,fanmodeeditmask);
				RbModesHeatCoolSetAuto.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x1000,0x0000,fanmodeeditmask);
				RbModesHeatCoolSetAuto.Enabled=false;
			}
		}

		/// <summary>
		/// The heat/cool radios pass the whole high byte 0xff00 as the mask with a single bit as
		/// the value: 0x0100 here, then 0x0200, 0x0400, 0x0800 and 0x1000 in the next four.
		/// CheckedChanged also fires when a radio loses its check, and these handlers write without
		/// reading Checked.
		/// </summary>
		private void RbModesHeatCoolSetOff_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xff00,0x0100,setfanmode);
		}

		private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xff00,0x0200,setfanmode);
		}

		private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xff00,0x0400,setfanmode);
		}

		private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xff00,0x0800,setfanmode);
		}

		private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xff00,0x1000,setfanmode);
		}


		/// <summary>
		/// Only the exact texts "Disabled" and "Enabled" cause a write. Any other text, including
		/// an empty selection, leaves allowedoperationmodes untouched. Both calls use mask 0x0040.
		/// </summary>
		private void CbModesFan_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CbModesFan.Text=="Disabled")
			{	
				SetMaskValue(0x0040,0x0000,allowedoperationmodes);  // All disable
			}
			if (CbModesFan.Text=="Enabled")
			{	
				SetMaskValue(0x0040,0x0040,allowedoperationmodes);  // All enable
			}
		}


		/// <summary>
		/// Unchecking a radio that was checked raises its CheckedChanged handler, which writes that
		/// radio's bit into the low byte of setfanmode.
		/// </summary>
		private void BtModesFanReset_Click(object sender, System.EventArgs e)
		{
			RbModesFanSetAuto.Checked=false;
			RbModesFanSetOff.Checked=false;
			RbModesFanSetMan1.Checked=false;
			RbModesFanSetMan2.Checked=false;
			RbModesFanSetMan3.Checked=false;
			// This write comes after the unchecking so it is the last one. It gives the low byte
			// 0, and the high byte, which is outside mask 0x00ff, is not included in the mask.
			SetMaskValue(0x00ff,0x0000,setfanmode);

		}

		/// <summary>
		/// fanmodeeditmask is the target that both the fan boxes and the heat/cool boxes in this
		/// file edit, so one press passes both groups' enable bits to SetValuetoeeprom.
		/// </summary>
		private void BtModesFanWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			SetValuetoeeprom(fanmodeeditmask);
		}

		/// <summary>
		/// The fan boxes follow the same checked/cleared pattern as the heat/cool boxes, using the
		/// low bits 0x0001 to 0x0010 of fanmodeeditmask.
		/// </summary>
		private void ChbModesFanAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanAuto.Checked)
			{	
				SetMaskValue(0x0001,0x0001,fanmodeeditmask);  // Auto enable
				RbModesFanSetAuto.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x0001,0x0000,fanmodeeditmask);  // Auto disable
				RbModesFanSetAuto.Enabled=false;
			}
		}

		private void ChbModesFanOff_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanOff.Checked)
			{	
				SetMaskValue(0x0002,0x0002,fanmodeeditmask);  // Off enable
				RbModesFanSetOff.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x0002,0x0000,fanmodeeditmask);  // Off disable
				RbModesFanSetOff.Enabled=false;
			}
		}

		private void ChbModesFanMan1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanMan1.Checked)
			{	
				SetMaskValue(0x0004,0x0004,fanmodeeditmask);  // Man1enable
				RbModesFanSetMan1.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x0004,0x0000,fanmodeeditmask);  // Man1 disable
				RbModesFanSetMan1.Enabled=false;
			}
		}

		private void ChbModesFanMan2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanMan2.Checked)
			{	
				SetMaskValue(0x0008,0x0008,fanmodeeditmask);  // Man2 enable
				RbModesFanSetMan2.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x0008,0x0000,fanmodeeditmask);  // Man2 disable
				RbModesFanSetMan2.Enabled=false;
			}
		}

		/// <summary>
		/// Man3 uses 0x0010, the highest fan bit here. The five fan bits together fit in 0x001f,
		/// inside the 0x00ff mask that the fan radios use.
		/// </summary>
		private void ChbModesFanMan3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChbModesFanMan3.Checked)
			{	
				SetMaskValue(0x0010,0x0010,fanmodeeditmask);  // Man3 enable
				RbModesFanSetMan3.Enabled=true;
			}
			else 
			{
				SetMaskValue(0x0010,0x0000,fanmodeeditmask);  // Man3 disable
				RbModesFanSetMan3.Enabled=false;
			}
		}

		/// <summary>
		/// The fan radios pass 0x00ff as the mask, so the high byte written by the heat/cool radios
		/// is outside the mask. For example, choosing Man2 passes the value 0x0008.
		/// </summary>
		private void RbModesFanSetAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0x00ff,0x0001,setfanmode);
		}

		private void RbModesFanSetOff_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0x00ff,0x0002,setfanmode);
		}

		private void RbModesFanSetMan1_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0x00ff,0x0004,setfanmode);
		}

		private void RbModesFanSetMan2_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0x00ff,0x0008,setfanmode);
		}

		private void RbModesFanSetMan3_CheckedChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0x00ff,0x0010,setfanmode);
		}


		/// <summary>
		/// Same exact-text rule as the fan combo box. Here the mask is 0x0400 and the target is the
		/// literal 0x0040.
		/// </summary>
		private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CbModesUserPaternEnable.Text=="Disabled")
			{	
				SetMaskValue(0x0400,0x0000,0x0040);  // All disable
			}
			if (CbModesUserPaternEnable.Text=="Enabled")
			{	
				SetMaskValue(0x0400,0x0400,0x0040);  // All enable
			}
		}

		/// <summary>
		/// The pattern radios write only while allowwrite is true, so unchecking them here may
		/// write nothing. The final zero write to the low byte of target 0x0015 is unconditional
		/// and comes last.
		/// </summary>
		private void BtModesUserPatternReset_Click(object sender, System.EventArgs e)
		{
			RbModesUserPaternSet1.Checked=false;
			RbModesUserPaternSet2.Checked=false;
			RbModesUserPaternSet3.Checked=false;
			RbModesUserPaternSet4.Checked=false;
			RbModesUserPaternSet5.Checked=false;
			SetMaskValue(0x00ff,0x0000,0x0015);

		}

		private void BtModesUserpatternWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			// Stores register 0x0044, the pattern enable bits, to EEPROM.
			SetValuetoeeprom(0x0044);
		}

		/// <summary>
		/// Writes only while allowwrite is true. When it is false, the box changes neither target
		/// 0x44 nor the Enabled state of its radio, so the check state and the radio's availability
		/// can differ until the next handled change.
		/// </summary>
		private void CbModesUserPatern1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern1.Checked)
				{	
					SetMaskValue(0x0001,0x0001,0x44);
					RbModesUserPaternSet1.Enabled=true;
				}
				else 
				{
					SetMaskValue(0x0001,0x0000,0x44);
					RbModesUserPaternSet1.Enabled=false;
				}
			}
		}

		private void CbModesUserPatern2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern2.Checked)
				{	

					// Bit 0x0002 in target 0x44. Patterns 1 to 5 use bits 0x0001 to 0x0010 in
					// order.
					SetMaskValue(0x0002,0x0002,0x44);
					RbModesUserPaternSet2.Enabled=true;
				}
				else 
				{	
					SetMaskValue(0x0002,0x0000,0x44);
					RbModesUserPaternSet2.Enabled=false;
				}
			}
		}

		private void CbModesUserPatern3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern3.Checked)
				{	
					// Bit 0x0004 for pattern 3. The radio below is enabled only inside the
					// allowwrite guard.
					SetMaskValue(0x0004,0x0004,0x44);
					RbModesUserPaternSet3.Enabled=true;
				}
				else 
				{
					SetMaskValue(0x0004,0x0000,0x44);
					RbModesUserPaternSet3.Enabled=false;
				}
			}
		}

		private void CbModesUserPatern4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern4.Checked)
				{	
					// Bit 0x0008 for pattern 4.
					SetMaskValue(0x0008,0x0008,0x44);
					RbModesUserPaternSet4.Enabled=true;
				}
				else 
				{
					SetMaskValue(0x0008,0x0000,0x44);
					RbModesUserPaternSet4.Enabled=false;
				}
			}
		}

		private void CbModesUserPatern5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (CbModesUserPatern5.Checked)
				{	
					// Bit 0x0010 for pattern 5, the highest pattern bit, still inside the 0x00ff
					// mask of the pattern radios.
					SetMaskValue(0x0010,0x0010,0x44);
					RbModesUserPaternSet5.Enabled=true;
				}
				else 
				{
					SetMaskValue(0x0010,0x0000,0x44);
					RbModesUserPaternSet5.Enabled=false;
				}
			}
		}

		/// <summary>
		/// The pattern radios pass 0x00ff with one bit, 0x0001 to 0x0010, to target 0x0015, the
		/// same mask and target the reset writes 0 to. Like the other radios, these handlers do not
		/// read Checked.
		/// </summary>
		private void RbModesUserPaternSet1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(0x00ff,0x0001,0x0015);
			}
		}

		private void RbModesUserPaternSet2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(0x00ff,0x0002,0x0015);
			}
		}

		private void RbModesUserPaternSet3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(0x00ff,0x0004,0x0015);
			}
		}

		private void RbModesUserPaternSet4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(0x00ff,0x0008,0x0015);
			}
		}

		private void RbModesUserPaternSet5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(0x00ff,0x0010,0x0015);
			}
		}

		/// <summary>
		/// lastvalue is a single field shared by every text box in this file. Enter stores this
		/// box's text so a rejected edit can put it back. The restore is correct only if this Enter
		/// ran after any other box's Enter.
		/// </summary>
		private void Tb_Rem0_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Rem0_Value.Text;
		}

		private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
		{
			
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The XOR is true only when the first test holds and the second fails, so the
					// accepted range is -200 < x <= 199.99. For example, 150 gives true^false and
					// is accepted, -200 gives true^true and is refused, and 250 gives false^false
					// and is refused.
					if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= (-200)))
					{
						// Locks on the form instance, so any code that locks the same instance
						// waits while the value is written and lastvalue is updated.
						Monitor.Enter(this);
						long result;
						// Scaling by 100 stores two decimals as an integer, so 12.34 becomes 1234
						// and -199.99 becomes -19999. Convert.ToInt64 rounds to the nearest whole
						// number, so 0.29*100, which is 28.999999999999996 in double, becomes 29
						// rather than 28.
						result=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text)*(100));
						SetValue(result,remote0);
						// lastvalue is updated only after the write, so a later rejected edit
						// restores the last accepted text.
						lastvalue=Tb_Rem0_Value.Text;

						Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (-199,99 -> +199,99)");
						string caption="Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
                        					
						// Displays the MessageBox.

						result = MessageBox.Show(message, caption,button);
						// Puts back the text saved on Enter or after the last accepted write.
						Tb_Rem0_Value.Text=lastvalue;
					}
				}
				
			}
			catch (Exception ) 
			{
				// Reached when parsing fails and also for any exception thrown by SetValue. Both
				// cases show the same range message and restore lastvalue.
				string message = ("Only number (-199,99 -> +199,99)");
				string caption="Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.

				result = MessageBox.Show(message, caption,button);
				Tb_Rem0_Value.Text=lastvalue;
			}

		}

		/// <summary>
		/// Repeats the KeyDown check and write without any key test. Leaving the box after pressing
		/// Enter therefore writes the accepted value a second time, and leaving with rejected text
		/// shows the message again.
		/// </summary>
		private void Tb_Rem0_Value_Leave(object sender, System.EventArgs e)
		{
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    long result;
                    result=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text)*(100));
                    SetValue(result,remote0);
                    lastvalue=Tb_Rem0_Value.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string caption="Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    	
                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption,button);
                    Tb_Rem0_Value.Text=lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption="Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption,button);
                Tb_Rem0_Value.Text=lastvalue;
            }
		}

		/// <summary>
		/// Saves the step text for restore. The same shared lastvalue is used as for the other
		/// boxes.
		/// </summary>
		private void Tb_Rem0_Step_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Rem0_Step.Text;
		}

		private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// (x <= 2.55) ^ (x <= 0) accepts 0 < x <= 2.55. Zero and negative values make
					// both sides true and are refused, and values above 2.55 make both false.
					if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= (0)))
					{
						Monitor.Enter(this);
						ushort result;
						// 2.55*100 is 254.99999999999997 in double and rounds to 255, the largest
						// value that fits the 0x00ff mask. 0.01 gives 1.
						result=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text)*(100));
						// Only the low byte of step2 is in the mask, so bits above 0x00ff are not
						// included.
						SetMaskValue(0x00ff,(ushort)result,step2); 
						lastvalue=Tb_Rem0_Step.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (0 -> 2,55)");
						string caption="Only number (0 -> 2,55)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
                        					
						// Displays the MessageBox.

						result = MessageBox.Show(message, caption,button);
						Tb_Rem0_Step.Text=lastvalue;
					}
				}
				
			}
			catch (Exception ) 
			{
				string message = ("Only number (0 -> 2,55)");
				string caption="Only number (0 -> 2,55)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.

				result = MessageBox.Show(message, caption,button);
				Tb_Rem0_Step.Text=lastvalue;
			}
		}

		private void Tb_Rem0_Step_Leave(object sender, System.EventArgs e)
		{
            try
            {
                // Same range rule as the KeyDown handler: 0 < x <= 2.55.
                if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= (0)))
                {
                    Monitor.Enter(this);
                    ushort result;
                    // Example: 1.5 gives 150, which is 0x96 and fits in the low byte.
                    result=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text)*(100));
                    SetMaskValue(0x00ff,(ushort)result,step2); 
                    lastvalue=Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (0 -> 2,55)");
                    string caption="Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    	
                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption,button);
                    Tb_Rem0_Step.Text=lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 2,55)");
                string caption="Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption,button);
                Tb_Rem0_Step.Text=lastvalue;
            }
		}

		private void Tb_Rem0_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Rem0_Min.Text;
		
		}

		/// <summary>
		/// The minimum uses the same range and x100 scaling as the value box, and is written to
		/// minremote0.
		/// </summary>
		private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= (-200)))
					{
							Monitor.Enter(this);
							long result;
							// For example, -20.5 gives -2050.
							result=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text)*(100));
							SetValue(result,minremote0);
							lastvalue=Tb_Rem0_Min.Text;

							Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (-199,99 -> +199,99)");
						string caption="Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
                            					
						// Displays the MessageBox.

						result = MessageBox.Show(message, caption,button);
						Tb_Rem0_Min.Text=lastvalue;
					}
				}
				
			}
			catch (Exception ) 
			{
				string message = ("Only number (-199,99 -> +199,99)");
				string caption="Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.

				result = MessageBox.Show(message, caption,button);
				Tb_Rem0_Min.Text=lastvalue;
			}
		}

		private void Tb_Rem0_Min_Leave(object sender, System.EventArgs e)
		{
            try
            {
                // Same XOR range as KeyDown: -200 < x <= 199.99.
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    long result;
                    result=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text)*(100));
                    SetValue(result,minremote0);
                    lastvalue=Tb_Rem0_Min.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string caption="Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    	
                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption,button);
                    Tb_Rem0_Min.Text=lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption="Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption,button);
                Tb_Rem0_Min.Text=lastvalue;
            }
		}

		private void Tb_Rem0_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Rem0_Max.Text;
		}

		/// <summary>
		/// The maximum follows the same rules and is written to maxremote0.
		/// </summary>
		private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= (-200)))
					{
						Monitor.Enter(this);
						long result;
						// For example, 199.99 gives 19999, the largest value the range allows.
						result=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text)*(100));
						SetValue(result,maxremote0);
						lastvalue=Tb_Rem0_Max.Text;

						Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (-199,99 -> +199,99)");
						string caption="Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
                        					
						// Displays the MessageBox.

						result = MessageBox.Show(message, caption,button);
						Tb_Rem0_Max.Text=lastvalue;
					}
				}
				
			}
			catch (Exception ) 
			{
				string message = ("Only number (-199,99 -> +199,99)");
				string caption="Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.

				result = MessageBox.Show(message, caption,button);
				Tb_Rem0_Max.Text=lastvalue;
			}

		}

		private void Tb_Rem0_Max_Leave(object sender, System.EventArgs e)
		{
            try
            {
                // Same check and x100 write to maxremote0 as the Max KeyDown handler.
                if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    long result;
                    result=Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text)*(100));
                    SetValue(result,maxremote0);
                    lastvalue=Tb_Rem0_Max.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string caption="Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    	
                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption,button);
                    Tb_Rem0_Max.Text=lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption="Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption,button);
                Tb_Rem0_Max.Text=lastvalue;
            }
		}

		/// <summary>
		/// Saves the ShowPlace text for restore on rejected input.
		/// </summary>
		private void Tb_Rem0_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Rem0_ShowPlace.Text;
		
		}

		private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The limits 0 and 2 are checked here. The number is truncated to a
					// short before it is packed.
					if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{
						short result;
						short resultShow;
						// Convert.ToInt64 rounds to the nearest whole number with ties to even, so
						// 1.6 gives 2 and 0.5 gives 0. After the range check, the value is 0, 1 or
						// 2.
						resultShow=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
						// The SetPlace box is read too and is not range-checked here. If its text
						// does not parse, the throw releases the lock in the finally, and the
						// catch restores this box rather than SetPlace.
						result=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
						long write;

						// Packs SetPlace into the high byte and ShowPlace into the low byte. For
						// example, SetPlace 1 and ShowPlace 2 give (1<<8)+2 = 258, which is
						// 0x0102.
						write=Convert.ToInt16(result<<8)+Convert.ToInt16(resultShow);
						SetValue(write,decplaces3);
						lastvalue=Tb_Rem0_ShowPlace.Text;

						}
						finally
						{
						// The finally releases the lock even when parsing or SetValue throws,
						// before the outer catch shows the message.
						Monitor.Exit(this);
						}
					}
					else
					{
						string message = ("Only number (0 -> 2)");
						string caption="Only number (0 -> 2)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
                        					
						// Displays the MessageBox.

						result = MessageBox.Show(message, caption,button);
						Tb_Rem0_ShowPlace.Text=lastvalue;
					}
				}
				
			}
			catch (Exception ) 
			{
				string message = ("Only number (0 -> 2)");
				string caption="Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.

				result = MessageBox.Show(message, caption,button);
				Tb_Rem0_ShowPlace.Text=lastvalue;
			}
		}

		private void Tb_Rem0_ShowPlace_Leave(object sender, System.EventArgs e)
		{
            try
            {
                // Same 0 to 2 check on ShowPlace as KeyDown. Both ends are inclusive here, unlike
                // the XOR checks above.
                if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short result;
                    short resultShow;
                    resultShow=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    result=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    long write;

                    // Same packing as KeyDown: SetPlace << 8 plus ShowPlace, written to
                    // decplaces3.
                    write=Convert.ToInt16(result<<8)+Convert.ToInt16(resultShow);
                    SetValue(write,decplaces3);
                    lastvalue=Tb_Rem0_ShowPlace.Text;

                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = ("Only number (0 -> 2)");
                    string caption="Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    	
                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption,button);
                    Tb_Rem0_ShowPlace.Text=lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string caption="Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption,button);
                Tb_Rem0_ShowPlace.Text=lastvalue;
            }
		}

		private void Tb_Rem0_SetPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Rem0_SetPlace.Text;
		}

		/// <summary>
		/// Builds the same packed word from both boxes as the ShowPlace handlers. Only the box that
		/// is range-checked, recorded in lastvalue and restored differs.
		/// </summary>
		private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The limits 0 and 2 are checked, the same rule as ShowPlace.
					if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{
						short result;
						short resultShow;
						// ShowPlace is read without a range check. For example, SetPlace 2 and
						// ShowPlace 0 give 512, which is 0x0200.
						resultShow=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
						result=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
						long write;

						write=Convert.ToInt16(result<<8)+Convert.ToInt16(resultShow);
						SetValue(write,decplaces3);
						lastvalue=Tb_Rem0_SetPlace.Text;

						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string message = ("Only number (0 -> 2)");
						string caption="Only number (0 -> 2)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
                        					
						// Displays the MessageBox.

						result = MessageBox.Show(message, caption,button);
						Tb_Rem0_SetPlace.Text=lastvalue;
					}
				}
				
			}
			catch (Exception ) 
			{
				string message = ("Only number (0 -> 2)");
				string caption="Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.

				result = MessageBox.Show(message, caption,button);
				Tb_Rem0_SetPlace.Text=lastvalue;
			}
		}

		private void Tb_Rem0_SetPlace_Leave(object sender, System.EventArgs e)
		{
            try
            {
                // The range check applies only to SetPlace.
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short result;
                    short resultShow;
                    resultShow=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    result=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    long write;

                    write=Convert.ToInt16(result<<8)+Convert.ToInt16(resultShow);
                    // Both place handlers write the whole packed word to decplaces3, so editing
                    // either box also writes the other box's current value.
                    SetValue(write,decplaces3);
                    lastvalue=Tb_Rem0_SetPlace.Text;

                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = ("Only number (0 -> 2)");
                    string caption="Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    	
                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption,button);
                    Tb_Rem0_SetPlace.Text=lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string caption="Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption,button);
                Tb_Rem0_SetPlace.Text=lastvalue;
            }
		}

		/// <summary>
		/// The second remote value uses the same Enter, KeyDown and restore rules as remote 0, with
		/// target remote1.
		/// </summary>
		private void Tb_Rem1_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Rem1_Value.Text;
		}

		private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
		{
			
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// Same XOR range: -200 < x <= 199.99.
					if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= (-200)))
					{
						Monitor.Enter(this);
						long result;
						// For example, -0.01 gives -1, and 5 gives 500.
						result=Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text)*(100));
						SetValue(result,remote1);
						lastvalue=Tb_Rem1_Value.Text;

						Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (-199,99 -> +199,99)");
						string caption="Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result;
                        					
						// Displays the MessageBox.

						result = MessageBox.Show(message, caption,button);
						Tb_Rem1_Value.Text=lastvalue;
					}
				}
				
			}
			catch (Exception ) 
			{
				string message = ("Only number (-199,99 -> +199,99)");
				string caption="Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.

				result = MessageBox.Show(message, caption,button);
				Tb_Rem1_Value.Text=lastvalue;
			}

		}
	}
}
