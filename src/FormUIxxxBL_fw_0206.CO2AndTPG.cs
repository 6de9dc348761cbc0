using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0206 : Form
	{
		/// <summary>
		/// Leave handler for the 100 % calibration value, written to register 201. There is no
		/// Enter handler here, so lastvalue holds whatever the last focused field stored.
		/// </summary>
		private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				// The XOR accepts 0..65535. A negative input makes both sides true, and anything
				// above 65535 makes both false; either way the result is false.
				if( (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0){
					Monitor.Enter(this);
					// Convert.ToInt64 rounds a fractional entry to the nearest integer, so 12.5
					// becomes 12 and 13.5 becomes 14. The accepted range then fits the ushort
					// cast.
					ushort TempValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));		
					// A mask of 0xffff replaces the whole register with the new value.
					SetMaskValue(0xffff, TempValue, 201);		
					// The text is stored only after the write succeeds, so later invalid input
					// reverts to this value.
					lastvalue = Tb_CO2_100percentCO2.Text;
					Monitor.Exit(this);
				}else{
					// Out-of-range input is not written. The box returns to the text it had when
					// focus entered or at the last successful write.
					MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
					Tb_CO2_100percentCO2.Text = lastvalue;							
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_100percentCO2.Text = lastvalue;
			}
		}
		
		
		/// <summary>
		/// Remembers the text on focus so a rejected entry can be undone. Every field shares the
		/// same lastvalue, so Enter must run before this field's KeyDown or Leave.
		/// </summary>
		void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_0percentCO2.Text;
		}
		/// <summary>
		/// Enter commits the value at once. Leave (below) repeats the same check and write when
		/// focus moves away.
		/// </summary>
		void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				// Other keys only edit the text. Nothing is written until Return is pressed.
				if(e.KeyCode == Keys.Return){
					if((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0){
						Monitor.Enter(this);
						ushort TempValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));		
						SetMaskValue(0xffff, TempValue, 202);		
						lastvalue = Tb_CO2_0percentCO2.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
						Tb_CO2_0percentCO2.Text = lastvalue;							
					}
				}			
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_0percentCO2.Text = lastvalue;
			}
		}
		void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0){
					Monitor.Enter(this);
					ushort TempValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));		
					SetMaskValue(0xffff, TempValue, 202);		
					lastvalue = Tb_CO2_0percentCO2.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
					Tb_CO2_0percentCO2.Text = lastvalue;							
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_0percentCO2.Text = lastvalue;
			}
		}
		
		
	
		/// <summary>
		/// The correction value is signed. It is passed to SetMaskValue as a long, not cast to
		/// ushort.
		/// </summary>
		void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_CO2corr.Text;
		}
		void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){
					// Both comparisons are true for very negative values, so the XOR rejects them,
					// as it does values above 32767.
					if((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) ^ Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766){
						Monitor.Enter(this);
						long TempValue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));		
						SetMaskValue(0xffff, TempValue, 203);		
						lastvalue = Tb_CO2_CO2corr.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
						Tb_CO2_CO2corr.Text = lastvalue;							
					}
				}			
			}catch(Exception err){
				MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
				Tb_CO2_CO2corr.Text = lastvalue;
			}
		}
		void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) ^ Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766){
					Monitor.Enter(this);
					long TempValue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));		
					SetMaskValue(0xffff, TempValue, 203);		
					lastvalue = Tb_CO2_CO2corr.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
					Tb_CO2_CO2corr.Text = lastvalue;							
				}
			}catch(Exception err){
				MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", MessageBoxButtons.OK);
				Tb_CO2_CO2corr.Text = lastvalue;
			}
		}

		
		void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_CO2set.Text;
		}
		void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){
					if((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) ^ Convert.ToDouble(Tb_CO2_CO2set.Text) < 0){
						Monitor.Enter(this);
						ushort TempValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));		
						SetMaskValue(0xffff, TempValue, 69);		
						lastvalue = Tb_CO2_CO2set.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
						Tb_CO2_CO2set.Text = lastvalue;							
					}
				}		
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_CO2set.Text = lastvalue;
			}
		}
		void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) ^ Convert.ToDouble(Tb_CO2_CO2set.Text) < 0){
					Monitor.Enter(this);
					ushort TempValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));		
					SetMaskValue(0xffff, TempValue, 69);		
					lastvalue = Tb_CO2_CO2set.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
					Tb_CO2_CO2set.Text = lastvalue;							
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_CO2set.Text = lastvalue;
			}
		}

		
		
		/// <summary>
		/// The combobox text "%" clears bit 0x20 of register 22. Any other selection sets it.
		/// </summary>
		void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// When allowwrite is false, selection changes only update the display and are not sent
			// to the device.
			if(allowwrite){
				// Sets the new operationmode when the combobox changes 
				if(Cb_CO2_OperationMode.Text == "%" ) {
					SetMaskValue(0x20, 0x00, 22);
				} else{
					SetMaskValue(0x20, 0x20, 22);
				}
			}
		}

		
		void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_CO2Hysteresis.Text;
		}
		/// <summary>
		/// Hysteresis is written with mask 0xff, so only the low byte of register 5 changes. The
		/// high byte keeps the DO1 bits set in Cb_CO2_DO1settings_SelectedIndexChanged.
		/// </summary>
		void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){
					if((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) ^ Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0){
						Monitor.Enter(this);
						long TempValue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));		
						SetMaskValue(0xff, TempValue, 5);		
						lastvalue = Tb_CO2_CO2Hysteresis.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
						Tb_CO2_CO2Hysteresis.Text = lastvalue;							
					}
				}		
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
				Tb_CO2_CO2Hysteresis.Text = lastvalue;
			}
		}
		void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) ^ Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0){
					Monitor.Enter(this);
					long TempValue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));		
					SetMaskValue(0xff, TempValue, 5);		
					lastvalue = Tb_CO2_CO2Hysteresis.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
					Tb_CO2_CO2Hysteresis.Text = lastvalue;							
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
				Tb_CO2_CO2Hysteresis.Text = lastvalue;
			}
		}


		/// <summary>
		/// Selects the DO1 function in bits 8-9 (mask 0x300) of register 5: Remote 0, CO2stat
		/// 0x100, Thermostat 0x200, Hygrostat 0x300. Text that matches none of these writes
		/// nothing.
		/// </summary>
		void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(allowwrite){
				if(Cb_CO2_DO1settings.Text == "Remote"){
					SetMaskValue(0x300, 0x0, 5);
				}else if(Cb_CO2_DO1settings.Text == "CO2stat"){
					SetMaskValue(0x300, 0x100, 5);
				}else if(Cb_CO2_DO1settings.Text == "Thermostat"){
					SetMaskValue(0x300, 0x200, 5);
				}else if(Cb_CO2_DO1settings.Text == "Hygrostat"){
					SetMaskValue(0x300, 0x300, 5);
				}
			}
		}


		/// <summary>
		/// The four TPG radio buttons encode a mode in bits 0x04 and 0x08 of register 22: Off 00,
		/// Presence 04, DayNight 08, Analog 0C. Each handler writes only when its own button
		/// becomes checked, because unchecking the previous button also raises CheckedChanged.
		/// </summary>
		void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite){
				if(Rb_TPG_Off.Checked){
					// Both bits are cleared in two separate masked writes. Each write leaves the
					// other bits of register 22 unchanged.
					SetMaskValue(0x04, 0x0, 22);
					SetMaskValue(0x08, 0x0, 22);
	
				}
			}
		}
		void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite){
				if(Rb_TPG_Presence.Checked){
					SetMaskValue(0x04, 0x04, 22);
					SetMaskValue(0x08, 0x00, 22);
				}
			}
		}
		void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite){
				if(Rb_TPG_DayNight.Checked){	
					SetMaskValue(0x04, 0x00, 22);
					SetMaskValue(0x08, 0x08, 22);
				}
			}
		}
		void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite){
				if(Rb_TPG_Analog.Checked){
					// One mask of 0x0C sets both mode bits in a single write.
					SetMaskValue(0x0C, 0x0C, 22);
				}
			}
		}


		/// <summary>
		/// The time is entered in units with two decimals and stored times 100, so 12.5 becomes
		/// 1250 and 655 becomes 65500. That keeps the value within 16 bits.
		/// </summary>
		void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){ 
					// Here the lower comparison is <= 0, so a value of 0 or below makes both sides
					// true and is rejected.
					if((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655) ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0){
						Monitor.Enter(this);
						SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MinTime.Text)*100)) , TPG_MINTIME);
						lastvalue = Tb_TPG_MinTime.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
						Tb_TPG_MinTime.Text = lastvalue;
					}
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
				Tb_TPG_MinTime.Text = lastvalue;
			}
		}
		void TbTPGMinTime_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655) ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0){
					Monitor.Enter(this);
					SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MinTime.Text)*100)) , TPG_MINTIME);
					lastvalue = Tb_TPG_MinTime.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
					Tb_TPG_MinTime.Text = lastvalue;
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
				Tb_TPG_MinTime.Text = lastvalue;
			}
		}
		void TbTPGMinTime_Enter(object sender, EventArgs e)
		{ 
			lastvalue = Tb_TPG_MinTime.Text;
		}
		
		
		/// <summary>
		/// Same scaling as the minimum time, written to register 47.
		/// </summary>
		void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){ 
					if((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655) ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0){
						Monitor.Enter(this);
						SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MaxTime.Text)*100)) , TPG_MAXTIME);
						lastvalue = Tb_TPG_MaxTime.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
						Tb_TPG_MaxTime.Text = lastvalue;
					}
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
				Tb_TPG_MaxTime.Text = lastvalue;
			}
		}
		void TbTPGMaxTime_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655) ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0){
					Monitor.Enter(this);
					SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MaxTime.Text)*100)) , TPG_MAXTIME);
					lastvalue = Tb_TPG_MaxTime.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
					Tb_TPG_MaxTime.Text = lastvalue;
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
				Tb_TPG_MaxTime.Text = lastvalue;
			}
		}
		void TbTPGMaxTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_TPG_MaxTime.Text;
		}
		
		
		/// <summary>
		/// The step is scaled by 100 and shifted into the high byte. For example, 1.5 gives 150,
		/// which is 0x9600, and 2.55 gives 255, which is 0xFF00. The 0xff00 mask keeps the low byte
		/// of register 59.
		/// </summary>
		void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){ 
					if((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55 ) ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0){
						Monitor.Enter(this);
						ushort TempValue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeStep.Text)*100))<<8);
						SetMaskValue(0xff00, TempValue, 59);
						lastvalue = Tb_TPG_TimeStep.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
						Tb_TPG_TimeStep.Text = lastvalue;
					}
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_TPG_TimeStep.Text = lastvalue;
			}
		}
		void TbTPGTimeStep_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55 )  ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0){
					Monitor.Enter(this);
					ushort TempValue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeStep.Text)*100))<<8);
					SetMaskValue(0xff00, TempValue, 59);
					lastvalue = Tb_TPG_TimeStep.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
					Tb_TPG_TimeStep.Text = lastvalue;
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_TPG_TimeStep.Text = lastvalue;
			}
		}
		void TbTPGTimeStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_TPG_TimeStep.Text;
		}
		
		
		/// <summary>
		/// Both bounds, 0 and 2, are checked here. The value is written to the low byte of
		/// register 55; its high byte holds the step in minutes.
		/// </summary>
		void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0){
					Monitor.Enter(this);
					short TempValue = (short)Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)));
					SetMaskValue(0xff, (TempValue) , TPG_UserSettings);
					lastvalue = Tb_TPG_TimeDecPlaces.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					Tb_TPG_TimeDecPlaces.Text = lastvalue;
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_TPG_TimeDecPlaces.Text = lastvalue;
			}
		}
		void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){ 
					if(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0){
						Monitor.Enter(this);
						short TempValue = (short)Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)));
						SetMaskValue(0xff, (TempValue) , TPG_UserSettings);
						lastvalue = Tb_TPG_TimeDecPlaces.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						Tb_TPG_TimeDecPlaces.Text = lastvalue;
					}
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_TPG_TimeDecPlaces.Text = lastvalue;
			}
		}
		void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_TPG_TimeDecPlaces.Text;
		}

		
		void TPG_Step_Minutes_Enter(object sender, EventArgs e)
		{
			lastvalue = TPG_Step_Minutes.Text;
		}
		/// <summary>
		/// Minutes go into the high byte of register 55 through mask 0xff00. For example, 30
		/// becomes 0x1E00 and the low byte is kept.
		/// </summary>
		void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if(e.KeyCode == Keys.Return){ 
					if((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0){
						Monitor.Enter(this);
						ushort TempValue = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text))<<8);
						SetMaskValue(0xff00, TempValue, TPG_UserSettings);
						lastvalue = TPG_Step_Minutes.Text;
						Monitor.Exit(this);
					}else{
						MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
						TPG_Step_Minutes.Text = lastvalue;
					}
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
				TPG_Step_Minutes.Text = lastvalue;
			}
		}
		void TPG_Step_Minutes_Leave(object sender, EventArgs e)
		{
			// takes the input from the Tb box and insert it in the reg
			// checks if the input is within the specified limits before inserting it
			try{
				if((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0){
					Monitor.Enter(this);
					ushort TempValue = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text))<<8);
					SetMaskValue(0xff00, TempValue, TPG_UserSettings);
					lastvalue = TPG_Step_Minutes.Text;
					Monitor.Exit(this);
				}else{
					MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
					TPG_Step_Minutes.Text = lastvalue;
				}
			}catch(Exception err){
				MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
				TPG_Step_Minutes.Text = lastvalue;
			}
		}
		
		
		/// <summary>
		/// Opens the time schedule editor. Nothing on this form is validated or written here.
		/// </summary>
		void BtTimeSchedule_Click(object sender, EventArgs e)
		{
			TimeSchedule();
		}
	}
}
