/*
 * Turns user edits on a settings form into SetMaskValue calls, each taking a mask, a value and an
 * index. Temperature text boxes save their text on Enter. On Return or on Leave they parse the
 * text as a double, check its range, scale it by 100 and write the whole 16-bit word; if parsing
 * or the range check fails they show a message box and restore the saved text. Combo boxes and
 * check boxes set or clear single bits at indexes 25 and 44, but only while the static allowwrite
 * flag is true. TimeSynchronize pauses ReadingTimer and the sync button while it writes BCD-packed
 * time and date words to indexes 48–51, taken from the PC clock or from text boxes.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels;

namespace Caldelio
{
	public partial class Form_id_0325_fw_0201 : Form
	{
        private TextBox Tb_Temperature_SetDepressionCoolingTemp;
        /// <summary>
        /// Each edit-mode check box owns one bit of index 44: 1, 2, 4, 8, 16, 32, 64, 128, 256 and
        /// 1024, set when checked and cleared when unchecked.
        /// </summary>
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
		/// Day-of-week code for the index-49 word, 1 for Monday through 7 for Sunday. It is a
		/// field, so a day name that matches none of the seven leaves the value from the previous
		/// sync, or 0 if there was none.
		/// </summary>
		public int den;
		private TextBox Tb_Temperature_MaxRelativeTempCorrection;
		private TextBox Tb_Temperature_MaxUserSettingsTemp;
		private TextBox Tb_Temperature_MinRelativeTempCorrection;
		private TextBox Tb_Temperature_MinUserSettingsTemp;
		/// <summary>
		/// Scratch word for SetValueFromControl, holding the value after the shift and the ushort
		/// cast.
		/// </summary>
		private ushort ushortvalue;
		/// <summary>
		/// Restore value for the minimum relative correction box only. Enter fills it, and
		/// valuemaxreltempcorr does the same for the maximum box, so these two boxes do not share
		/// lastvalue with the others.
		/// </summary>
		public string valueminreltempcorr;
		public string valuemaxreltempcorr;
		/// <summary>
		/// Paused for the whole of TimeSynchronize and re-enabled in its finally block.
		/// </summary>
		private Timer ReadingTimer;
		/// <summary>
		/// One restore value shared by the depression cooling, min user and max user boxes and by
		/// SetValueFromControl. Each box's Enter handler overwrites it, so it holds the text of
		/// whichever of these boxes was entered last.
		/// </summary>
		public string lastvalue;
		/// <summary>
		/// Gate for every combo box and check box handler here: while it is false, selection and
		/// check changes write nothing. Because it is static, every instance of this form class
		/// shares the one flag.
		/// </summary>
		private static bool allowwrite = false;
        /// <summary>
        /// Manual time and date inputs, read only when ChbSynchronizePCTime is unchecked; each is
        /// parsed with Convert.ToInt16.
        /// </summary>
        private TextBox TbSynchronizeSeconds;
        private TextBox TbSynchronizeMinute;
        private TextBox TbSynchronizeHour;
        private CheckBox ChbSynchronizePCTime;
        private ComboBox CbSynchronizeDay;
        private TextBox TbSynchronizeYear;
        private TextBox TbSynchronizeMonth;
        private TextBox TbSynchronizeDaynumber;
        private Button BtSynchronize;
        /// <summary>
        /// These combo boxes drive bits 0x100, 0x200, 0x400 and 0x800 of index 25, one bit each.
        /// </summary>
        private ComboBox CbInputsDI1regulationDI1;
        private ComboBox CbInputsNormalStateDI2;
        private ComboBox CbInputsNormalStateDI1;
        private ComboBox CbInputsDI1regulationDI2;
		
        /// <summary>
        /// Commits the box on the Return key only; any other key does nothing. Any exception inside
        /// the try, such as a FormatException from text that is empty or not a number, shows the
        /// range message and puts lastvalue back.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if(e.KeyCode == Keys.Return)
            {
    				   if((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<= -200.0))
    					{
    						   // The form instance is locked while the write runs and the restore
    						   // value is updated.
    						   System.Threading.Monitor.Enter(this);
    						   // Convert.ToInt64 rounds to the nearest whole number, with halves
    						   // going to the even neighbour. Entering 21.456 gives 2145.6, which
    						   // becomes 2146; entering -5.25 gives -525.
    						   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
    						   this.SetMaskValue(0xFFFF,Val,19);
    						   this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
    						   System.Threading.Monitor.Exit(this);
    					}else
						{
							string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult resultinfo;

							resultinfo = MessageBox.Show(message, caption, buttons);
							this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
						}
            }
            }catch(Exception error)
            {
                    string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultinfo;

                    resultinfo = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write as the Return path whenever focus moves away, so a value
        /// already confirmed with Return is written a second time on Leave.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
				try
				   {
				   if((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<= -200.0))
					{
					   System.Threading.Monitor.Enter(this);
					   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
					   this.SetMaskValue(0xFFFF,Val,19);
					   this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
					   System.Threading.Monitor.Exit(this);
					}else
					{
						string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				   }catch(Exception error)
				   {
					   	string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				   }
        }
        /// <summary>
        /// Saves the text before editing starts, so a rejected entry in this box rolls back to what
        /// it showed on entry.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
        	this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;  
        }
		/// <summary>
		/// Handles the minimum relative correction box with the same Return, Leave and Enter
		/// pattern as the box above. It writes to index 32 and keeps its restore text in
		/// valueminreltempcorr.
		/// </summary>
		private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if(e.KeyCode == Keys.Return)
            {
    				   // Accepts values greater than -200 and up to 0. For 0.5 both tests are
    				   // false, so it is rejected; for -1.5 only the first test is true, so it is
    				   // accepted.
    				   if((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<= 0.0)^(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<= -200.0))
    					{
    						   System.Threading.Monitor.Enter(this);
    						   // Multiplying by -100 stores the magnitude as a positive count:
    						   // -1.5 gives 150 and 0 gives 0.
    						   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text)*(-100));
    						   this.SetMaskValue(0xFFFF,Val,32);
    						   this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
    						   System.Threading.Monitor.Exit(this);
    					}else
						{
							string message = "Only number (-199,99 -> 0)", caption = "Only number (-199,99 -> 0)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult resultinfo;

							resultinfo = MessageBox.Show(message, caption, buttons);
							this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
						}
            }
            }catch(Exception error)
            {
                    string message = "Only number (-199,99 -> 0)", caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultinfo;

                    resultinfo = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }
        /// <summary>
        /// Leave path for the same box, with the same check and the same negated scaling as the
        /// Return path.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
				try
				   {
				   if((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<= 0.0)^(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<= -200.0))
					{
					   System.Threading.Monitor.Enter(this);
					   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text)*-100);
					   this.SetMaskValue(0xFFFF,Val,32);
					   this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
					   System.Threading.Monitor.Exit(this);
					}else
					{
						string message = "Only number (-199,99 -> 0)", caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
					}
				   }catch(Exception error)
				   {
					   	string message = "Only number (-199,99 -> 0)", caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
				   }
        }
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        	this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;  
        }
        /// <summary>
        /// Maximum relative correction: the value is scaled by +100 and written to index 33, so
        /// 2.25 becomes 225.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if(e.KeyCode == Keys.Return)
            {
    				   // Accepts 0 <= value <= 199.99.
    				   if((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)< 0.0))
    					{
    						   System.Threading.Monitor.Enter(this);
    						   // The upper bound is 199.99, so the largest value written is 19999.
    						   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
    						   this.SetMaskValue(0xFFFF,Val,33);
    						   this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
    						   System.Threading.Monitor.Exit(this);
    					}else
						{
							string message = "Only number (0 -> 199,99)", caption = "Only number (0 -> 199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult resultinfo;

							resultinfo = MessageBox.Show(message, caption, buttons);
							this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
						}
            }
            }catch(Exception error)
            {
                    string message = "Only number (0 -> 199,99)", caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultinfo;

                    resultinfo = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
				try
				   {
				   if((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)< 0.0))
					{
					   System.Threading.Monitor.Enter(this);
					   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
					   this.SetMaskValue(0xFFFF,Val,33);
					   this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
					   System.Threading.Monitor.Exit(this);
					}else
					{
						string message = "Only number (0 -> 199,99)", caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
					}
				   }catch(Exception error)
				   {
					   	string message = "Only number (0 -> 199,99)", caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
				   }
        }
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        	this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Minimum user setting: same range and x100 scaling as the depression cooling box, written
        /// to index 34, with the shared lastvalue as its restore text.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if(e.KeyCode == Keys.Return)
            {
    				   if((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<= -200.0))
    					{
    						   System.Threading.Monitor.Enter(this);
    						   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text)*100);
    						   this.SetMaskValue(0xFFFF,Val,34);
    						   this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
    						   System.Threading.Monitor.Exit(this);
    					}else
						{
							string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult resultinfo;

							resultinfo = MessageBox.Show(message, caption, buttons);
							this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
						}
            }
            }catch(Exception error)
            {
                    string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultinfo;

                    resultinfo = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
				try
				   {
				   if((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<= -200.0))
					{
					   System.Threading.Monitor.Enter(this);
					   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text)*100);
					   this.SetMaskValue(0xFFFF,Val,34);
					   this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
					   System.Threading.Monitor.Exit(this);
					}else
					{
						string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				   }catch(Exception error)
				   {
					   	string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				   }
        }
        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
        	   this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;  
        }
		/// <summary>
		/// Maximum user setting: same range and x100 scaling as the depression cooling box, written
		/// to index 35, with the shared lastvalue as its restore text.
		/// </summary>
		private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if(e.KeyCode == Keys.Return)
            {
    				   if((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<= -200.0))
    					{
    						   System.Threading.Monitor.Enter(this);
    						   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text)*100);
    						   this.SetMaskValue(0xFFFF,Val,35);
    						   this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
    						   System.Threading.Monitor.Exit(this);
    					}else
						{
							string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult resultinfo;

							resultinfo = MessageBox.Show(message, caption, buttons);
							this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
						}
            }
            }catch(Exception error)
            {
                    string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultinfo;

                    resultinfo = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
				try
				   {
				   if((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<= 199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<= -200.0))
					{
					   System.Threading.Monitor.Enter(this);
					   long Val = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text)*100);
					   this.SetMaskValue(0xFFFF,Val,35);
					   this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
					   System.Threading.Monitor.Exit(this);
					}else
					{
						string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
					}
				   }catch(Exception error)
				   {
					   	string message = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
				   }
        }
        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
        	  this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;  
        }
        /// <summary>
        /// Writes bit 0x100 of index 25: set for "Regulation enable", cleared for "Regulation
        /// disable". Any other text writes nothing.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
        	
        	if(allowwrite)
        	{
			// The match is exact and case-sensitive on the displayed text, so renaming an item in
			// the combo list stops this write.
			if(CbInputsDI1regulationDI1.Text == "Regulation enable")
        		{ 
        	 		this.SetMaskValue(0x100,0x100,25);
        		}
        	if(CbInputsDI1regulationDI1.Text == "Regulation disable")
        		{
        	 		this.SetMaskValue(0x100,0x000,25);
        		}
        	}
        }
        
        /// <summary>
        /// Same pattern as DI1, but on bit 0x200 of index 25.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
        	if(allowwrite)
        	{
            if(CbInputsDI1regulationDI2.Text == "Regulation enable")
        		{ 
        	 		this.SetMaskValue(0x200,0x200,25);
        		}
        	if(CbInputsDI1regulationDI2.Text == "Regulation disable")
        		{
        	 		this.SetMaskValue(0x200,0x000,25);
        		}
        	}
        }
        
        /// <summary>
        /// The polarity is the reverse of the regulation boxes: "Normally close" clears bit 0x400
        /// and "Normally open" sets it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
        	if(allowwrite)
        	{
            if(CbInputsNormalStateDI1.Text == "Normally close")
        		{ 
        	 		this.SetMaskValue(0x400,0x000,25);
        		}
        	if(CbInputsNormalStateDI1.Text == "Normally open")
        		{
        	 		this.SetMaskValue(0x400,0x400,25);
        		}
        	}
        }
        
       
        /// <summary>
        /// Same polarity as DI1, on bit 0x800 of index 25.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
			if(allowwrite)
        	{
            if(CbInputsNormalStateDI2.Text == "Normally close")
        		{ 
        	 		this.SetMaskValue(0x800,0x000,25);
        		}
        	if(CbInputsNormalStateDI2.Text == "Normally open")
        		{
        	 		this.SetMaskValue(0x800,0x800,25);
        		}
			}
        }
        /// <summary>
        /// Bit 1 of index 44. Checked passes value 1 and unchecked passes 0, always under mask 1,
        /// so only this bit is affected.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_TempCorrection.Checked)
						{
							this.SetMaskValue(1,1,44);
						}else
						{
							this.SetMaskValue(1,0x0000,44);
						}
				}
		}
		/// <summary>
		/// Bit 2 of index 44, set or cleared with the check state.
		/// </summary>
		private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_DayTemp.Checked)
						{
							this.SetMaskValue(2,2,44);
						}else
						{
							this.SetMaskValue(2,0x0000,44);
						}
				}
		}
		private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_NightTemp.Checked)
						{
							this.SetMaskValue(4,4,44);
						}else
						{
							this.SetMaskValue(4,0x0000,44);
						}
				}
		}
		/// <summary>
		/// Bit 8 of index 44, set or cleared with the check state.
		/// </summary>
		private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_DepressTemp.Checked)
						{
							this.SetMaskValue(8,8,44);
						}else
						{
							this.SetMaskValue(8,0x0000,44);
						}
				}
		}
		private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_CoolingDayTemp.Checked)
						{
							this.SetMaskValue(16,16,44);
						}else
						{
							this.SetMaskValue(16,0x0000,44);
						}
				}
		}
		private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_CoolingNightTemp.Checked)
						{
							this.SetMaskValue(32,32,44);
						}else
						{
							this.SetMaskValue(32,0x0000,44);
						}
				}
		}
		private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_CoolingDepressTemp.Checked)
						{
							this.SetMaskValue(64,64,44);
						}else
						{
							this.SetMaskValue(64,0x0000,44);
						}
				}
		}
		/// <summary>
		/// Bit 128 of index 44, set or cleared with the check state.
		/// </summary>
		private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_Time.Checked)
						{
							this.SetMaskValue(128,128,44);
						}else
						{
							this.SetMaskValue(128,0x0000,44);
						}
				}
		}
		private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_PresenceMode.Checked)
						{
							this.SetMaskValue(256,256,44);
						}else
						{
							this.SetMaskValue(256,0x0000,44);
						}
				}
		}
		/// <summary>
		/// Uses 1024. Value 512 is not used by any check box handler in this file.
		/// </summary>
		private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
		{
				if(allowwrite)
				{
				   if(this.Chb_EditModes_TimeProgram.Checked)
						{
							this.SetMaskValue(1024,1024,44);
						}else
						{
							this.SetMaskValue(1024,0x0000,44);
						}
				}
		}
        /// <summary>
        /// Generic range-checked write for a text box. It parses a double, checks it against the
        /// inclusive min and max, rounds it, and writes it into the high byte, the low byte or the
        /// whole word of index reg-1, chosen by pos. On success it records the text in the shared
        /// lastvalue; on a range failure or any exception it shows a message built from min and max
        /// and restores lastvalue.
        /// </summary>
        private void SetValueFromControl(TextBox control,int reg , string pos ,int min , int max)
        {

				try
				{
					double Val = System.Convert.ToDouble(control.Text);
					// Both bounds are inclusive, and they are ints compared with a double: with
					// min 0 and max 99, the value 99.4 passes and is rounded to 99.
					if((Val >= min) && (Val <= max))
				   {
							if(pos == "MSB")
							{
								 // "MSB" moves the byte up: 12 becomes 0x0C00, written under mask
								 // 0xFF00 so the low byte is left out of the mask.
								 ushortvalue = (ushort)(System.Convert.ToInt64(Val)<<8);
								 this.SetMaskValue(0xFF00,ushortvalue,reg-1);
							}else if(pos == "LSB")
							{
								 // "LSB" writes under mask 0xFF. A negative value wraps in the
								 // ushort cast, so -1 becomes 0xFFFF before masking.
								 ushortvalue = (ushort)System.Convert.ToInt64(Val);
								 this.SetMaskValue(0xFF,ushortvalue,reg-1);
							}else
							{
								 // Any pos other than "MSB" or "LSB", including null, writes the
								 // full 16-bit word.
								 ushortvalue = (ushort)System.Convert.ToInt64(Val);
								 this.SetMaskValue(0xFFFF,ushortvalue,reg-1);
							}
							 this.lastvalue = control.Text;
				   }else
				   {
				   		string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")", caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resultinfo;
						
						resultinfo = MessageBox.Show(message, caption, buttons);
						control.Text = lastvalue;
				   }
				}catch(Exception error)
				{
					string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")", caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult resultinfo;
						
					resultinfo = MessageBox.Show(message, caption, buttons);
					control.Text = lastvalue;
				  
				}
				
				
        }

        /// <summary>
        /// Writes the clock in four words. Index 48 holds minute and second, 49 holds day code and
        /// hour, 50 holds month and day, and 51 holds year. Each word is preceded by a write of
        /// value 1 under mask 1 at index 2 and followed by a Thread.Sleep on the UI thread. The PC
        /// branch waits 4 x 300 ms; the manual branch waits 300 ms and then 3 x 500 ms.
        /// </summary>
        private void TimeSynchronize() 
        {
        	// The button and the timer are turned off first, so no second sync or timer-driven
        	// read runs while the writes and sleeps are in progress.
        	BtSynchronize.Enabled = false;
       		ReadingTimer.Enabled = false;
        	// Refresh repaints at once, so the disabled button shows before the thread blocks in
        	// the sleeps below.
        	this.Refresh();
			try
			{
			if(ChbSynchronizePCTime.Checked)
			 {
				// DayOfWeek.ToString returns the English enum name whatever the culture, so one of
				// the seven branches always matches here.
				if(System.DateTime.Now.DayOfWeek.ToString() == "Monday") {den = 1;}
				else if(System.DateTime.Now.DayOfWeek.ToString() == "Tuesday"){den = 2;}
				else if(System.DateTime.Now.DayOfWeek.ToString() == "Wednesday"){den = 3;}
				else if(System.DateTime.Now.DayOfWeek.ToString() == "Thursday"){den = 4;}
				else if(System.DateTime.Now.DayOfWeek.ToString() == "Friday"){den = 5;}
				else if(System.DateTime.Now.DayOfWeek.ToString() == "Saturday"){den = 6;}
				else if(System.DateTime.Now.DayOfWeek.ToString() == "Sunday"){den = 7;}
					   
				// Minute tens go in bits 12-15, minute units in bits 8-11, second tens in bits
				// 4-7, and second units in bits 0-3, one second ahead. For 37 minutes 45 seconds
				// this gives 0x3746.
				System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
				long val = (ahead.Minute/10 <<12) 
						 + (((ahead.Minute) % 10) <<8) 
						 + (ahead.Second/10 <<4) 
						 + ((ahead.Second) % 10);
				// The same write to index 2 comes before each of the four data words, in both
				// branches.
				this.SetMaskValue(1,1,2);
			    this.SetMaskValue(0xFFFF,val,48);
			    System.Threading.Thread.Sleep(300);
			    
			    // The day code goes in bits 8–11 and the hour as two BCD digits in the low byte:
			    // Wednesday at 14 h gives (3<<8)+(1<<4)+4 = 0x0314.
			    val = (den <<8) 
					+ (System.DateTime.Now.Hour/10 <<4) 
					+ ((System.DateTime.Now.Hour) % 10);
				this.SetMaskValue(1,1,2);	
			    this.SetMaskValue(0xFFFF,val,49);
			    System.Threading.Thread.Sleep(300);

			    // The year comes from the PC clock. Only the last two digits are written,
			    // packed as two nibbles: 2031 gives 0x31.
			    val = ((System.DateTime.Now.Year-2000)/10<<4) + (System.DateTime.Now.Year-2000) % 10;
				this.SetMaskValue(1,1,2);	
			    this.SetMaskValue(0xFFFF,val,51);
			    System.Threading.Thread.Sleep(300);
			    
			    // The month as two BCD digits goes in the high byte and the day in the low byte:
			    // 25 December gives 0x1225, and 9 July gives 0x0709. In the PC branch this word is
			    // written after the year at index 51.
			    val = (System.DateTime.Now.Month/10 <<12) 
					+ ((System.DateTime.Now.Month) % 10 <<8) 
					+ ((System.DateTime.Now.Day/10 <<4) 
					+ ((System.DateTime.Now.Day) % 10));
				this.SetMaskValue(1,1,2);	
			    this.SetMaskValue(0xFFFF,val,50);
			    System.Threading.Thread.Sleep(300);
			}else
			{
				// In manual entry every field is parsed as Int16 from its text box, with the same
				// added second as in the PC branch.
				TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(this.TbSynchronizeMinute.Text), System.Convert.ToInt16(this.TbSynchronizeSeconds.Text) + 1);
				// TimeSpan normalises overflow: minute 59 and second 59 give 59:60, which becomes
				// 1:00:00. Minutes and Seconds are then 0, so 0x0000 is written and the carried
				// hour is dropped.
				long val = (entered.Minutes/10 <<12) 
						 + (((entered.Minutes) % 10) <<8) 
						 + (entered.Seconds/10 <<4) 
						 + ((entered.Seconds) % 10);
				this.SetMaskValue(1,1,2);
			    this.SetMaskValue(0xFFFF,val,48);
			    System.Threading.Thread.Sleep(300);
			    
			  // The day name must match exactly. Text that matches none leaves den unchanged, and
			  // that old value is what goes into index 49.
			  if(this.CbSynchronizeDay.Text == "Monday") {den = 1;}
				else if(this.CbSynchronizeDay.Text == "Tuesday"){den = 2;}
				else if(this.CbSynchronizeDay.Text == "Wednesday"){den = 3;}
				else if(this.CbSynchronizeDay.Text == "Thursday"){den = 4;}
				else if(this.CbSynchronizeDay.Text == "Friday"){den = 5;}
				else if(this.CbSynchronizeDay.Text == "Saturday"){den = 6;}
				else if(this.CbSynchronizeDay.Text == "Sunday"){den = 7;}
				
			    // Hour text "9" gives (0<<4)+9, so with Monday the word is 0x0109.
			    val = (den <<8) 
					+ (System.Convert.ToInt16(this.TbSynchronizeHour.Text)/10 <<4) 
					+ ((System.Convert.ToInt16(this.TbSynchronizeHour.Text)) % 10);
				this.SetMaskValue(1,1,2);	
			    this.SetMaskValue(0xFFFF,val,49);
			    System.Threading.Thread.Sleep(500);
			    
			    // Manual order is month and day at index 50 before year at index 51, the reverse
			    // of the PC branch.
			    val = (System.Convert.ToInt16(this.TbSynchronizeMonth.Text)/10 <<12) 
					+ ((System.Convert.ToInt16(this.TbSynchronizeMonth.Text)) % 10 <<8) 
					+ ((System.Convert.ToInt16(this.TbSynchronizeDaynumber.Text)/10 <<4) + ((System.Convert.ToInt16(this.TbSynchronizeDaynumber.Text)) % 10));
				this.SetMaskValue(1,1,2);	
			    this.SetMaskValue(0xFFFF,val,50);
			    System.Threading.Thread.Sleep(500);
			    
			    // For year text "2031" this gives (3<<4)+1 = 0x31.
			    val = ((System.Convert.ToInt16(this.TbSynchronizeYear.Text)-2000)/10<<4) + (System.Convert.ToInt16(this.TbSynchronizeYear.Text)-2000) % 10;
				this.SetMaskValue(1,1,2);	
			    this.SetMaskValue(0xFFFF,val,51);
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
				BtSynchronize.Enabled = true;
				ReadingTimer.Enabled = true;
			}
		}
        
       
	}
}
