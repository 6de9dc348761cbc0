/*
 * Event handlers of a WinForms settings form turn control input into bit-field writes. Check
 * boxes, combo boxes, radio buttons and buttons set or clear fixed bits through SetMaskValue,
 * whose arguments are a bit mask, the new bits for that mask, and a target given as a field or a
 * literal number. Text boxes follow one pattern: Enter saves the text in the shared lastvalue
 * field, then KeyDown on Return and Leave parse it, range-check it, scale it and write it; an
 * entry that fails shows a message box and puts lastvalue back. The humidity step entry instead
 * reads the whole status value of a communication variable, replaces bits 8 to 15 and writes it
 * back through mDriver. Most control handlers write only while allowwrite is true, many hold a
 * Monitor lock on the form, and the shared field shortvalue carries scaled values into
 * SetMaskValue.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
public partial class FormUIxxxBL_fw_0216:Form


{

/// <summary>
/// Packs the decimal-places settings into one value for SetValue with decplaces2: the set places go
/// into bits 8 to 15 and the show places into bits 0 to 7. For example, set places 2 and show
/// places 1 give (2 &lt;&lt; 8) + 1 = 513.
/// </summary>
private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
{
	try
	{
		// Only the set-places text is compared with 0 and 2 here. The show-places text is parsed too,
		// and a non-numeric entry there goes to the catch like any other parse error.
		if(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)<=2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
		{
			// Monitor.Enter(this) locks on the form instance. The finally block releases the lock
			// even if parsing or SetValue throws, and the exception then still reaches the outer
			// catch, which shows the message.
			System.Threading.Monitor.Enter(this);
			try
			{
			// Convert.ToInt64 rounds a fractional entry to the nearest whole number, so an
			// in-range 1.5 becomes 2 before the Int16 cast.
			int showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
			int setPlaces= (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
			Int64 placesValue = Convert.ToInt16(setPlaces << 8)+Convert.ToInt16(showPlaces);
			
			SetValue(placesValue,decplaces2);
			}
			finally
			{
			System.Threading.Monitor.Exit(this);
			}
		}
		else
		{
			string message = "Only number (0 -> 2)";

			string title = "Only number (0 -> 2)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			// Restores the text held in lastvalue, the single field that every Enter handler shown
			// here writes.
			Tb_Humidity_DecSetPlaces.Text =lastvalue;
		}
		
	}

	catch (Exception)
	{
		// Parse failures of either text box end up here, as do exceptions from SetValue that pass
		// through the finally block.
		string message = "Only number (0 -> 2)";

		string title = "Only number (0 -> 2)";

		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result = MessageBox.Show(message, title, buttons);
		Tb_Humidity_DecSetPlaces.Text =lastvalue;
	}

}

//--------------------------------------------------Humidity

private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
{
	// Saves the text on focus so that an invalid entry on Return or Leave can be replaced with it.
	lastvalue = Tb_Humidity_Step1.Text;
}

/// <summary>
/// Acts only on the Return key; any other key leaves the text and the status value untouched.
/// </summary>
private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e) 
{
	try
	{
		if(e.KeyCode == Keys.Return)
		{
			// The XOR passes only when the value is above -0.01 and at most 2.55. Above 2.55 both
			// sides are false, and at -0.01 or below both are true, so both cases fall through to
			// the message.
			if(Convert.ToDouble(Tb_Humidity_Step1.Text)<=2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text)<=-0.01 )
			{
				// The read-modify-write runs inside the form lock in this order: register the
				// variables for step1, update the status item, read its value, change bits 8 to
				// 15, set the requested value, and write the item.
				Monitor.Enter(this);
				CreateAndRegisterVariables(step1);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes attributes;

				// The value is read with the Raw selection and stored back with the Requested
				// selection, both scaled, and the attributes read here are passed to the set call
				// unchanged.
				Int64 statusValue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Raw,out attributes, ValueTransformation.Scaled);
				// Clearing bits 8 to 15 first keeps the OR below from mixing old and new step
				// bits, while every other bit is kept. For example, 0x12345 becomes 0x10045 before
				// the new step is ORed in.
				statusValue &= ~(Int64)0xff00;
				double stepValue = Convert.ToDouble(Tb_Humidity_Step1.Text);
				// The entered step is scaled by 100 and placed in bits 8 to 15. For example, 0.5
				// becomes 50, and 50 << 8 = 12800 (0x3200).
				stepValue *= 100;
				// Convert.ToInt64 rounds the product to the nearest whole number instead of
				// truncating it. The upper limit of 2.55 gives 255, the largest value that fits
				// the 8-bit field.
				statusValue |=Convert.ToInt64(stepValue)<<8;
				((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.Requested,statusValue, attributes,ValueTransformation.Scaled);
				mDriver.WriteItem(mStatusItem);
				// Only an accepted value becomes the new restore point.
				lastvalue = Tb_Humidity_Step1.Text;
				Monitor.Exit(this);
			}
			else
			{
				string message = "Only number (0 -> 2,55)";

				string title = "Only number (0 -> 2,55)";

				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Humidity_Step1.Text = lastvalue;
			}
		}
	}
	catch(Exception)
	{
		string message = "Only number (0 -> 2,55)";

		string title = "Only number (0 -> 2,55)";

		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result = MessageBox.Show(message, title, buttons);
		Tb_Humidity_Step1.Text = lastvalue;
	}
}

/// <summary>
/// Runs the same range check and bit update as the Return path, this time when focus leaves the
/// box.
/// </summary>
private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
{
	try
	{
		if(Convert.ToDouble(Tb_Humidity_Step1.Text)<=2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text)<=-0.01 )
		{
			Monitor.Enter(this);
			CreateAndRegisterVariables(step1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;

			Int64 statusValue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Raw,out attributes, ValueTransformation.Scaled);
			statusValue &= ~(Int64)0xff00;
			double stepValue = Convert.ToDouble(Tb_Humidity_Step1.Text);
			stepValue *= 100;
			statusValue |=Convert.ToInt64(stepValue)<<8;
			((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.Requested,statusValue, attributes,ValueTransformation.Scaled);
			mDriver.WriteItem(mStatusItem);
			Monitor.Exit(this);
		}
		else
		{
			string message = "Only number (0 -> 2,55)";

			string title = "Only number (0 -> 2,55)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			Tb_Humidity_Step1.Text = lastvalue;
		}
	}
	catch(Exception)
	{
		string message = "Only number (0 -> 2,55)";

		string title = "Only number (0 -> 2,55)";

		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result = MessageBox.Show(message, title, buttons);
		Tb_Humidity_Step1.Text = lastvalue;
	}
}



														//--------------Digital--------------------
		
														//---Digital Input---
	private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
	{
		// Writes 0 to bit 0x100 of latchenable and then, after a 100 ms pause that blocks the UI
		// thread, writes 1, so the bit goes low and then back high.
		long maskResult = SetMaskValue(0x100,0x00,latchenable);
		Thread.Sleep (100);
		maskResult = SetMaskValue(0x100,0x100,latchenable);
	}
	private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
	{
		// Makes the same 0-then-1 pair of writes on bit 0x400, with no pause between them.
		long maskResult = SetMaskValue(0x400,0x00,latchenable);
		maskResult = SetMaskValue(0x400,0x400,latchenable);
	}


		/// <summary>
		/// Each exact item text selects a combination of writes. Disabled clears bit 0x100 of
		/// target 6 and disables the clear button. Log(1) and Log(0) set that bit, enable the
		/// button, and set or clear bit 0x01 of target 23. Any other text writes nothing.
		/// </summary>
		private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			// The three if statements test distinct texts, so at most one branch runs.
			if(Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
			{
				long maskResult = SetMaskValue(0x100,0x00,6);
				Bt_Digital_LatchDI1Clear.Enabled = false;
			}
			if(Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
			{
				long maskResult = SetMaskValue(0x100,0x100,6);
				 maskResult = SetMaskValue(0x01,0x01,23);
				 Bt_Digital_LatchDI1Clear.Enabled = true;
			}
			if(Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
			{
				long maskResult = SetMaskValue(0x100,0x100,6);
				 maskResult = SetMaskValue(0x01,0,23);
				 Bt_Digital_LatchDI1Clear.Enabled = true;
			}
		}
	}

		/// <summary>
		/// Follows the same scheme as the DI1 handler, using bit 0x400 of target 6, bit 0x04 of
		/// target 23 and the Bt_Digital_PUSHClear button.
		/// </summary>
		private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			if(Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
			{
				long maskResult = SetMaskValue(0x400,0x00,6);
				Bt_Digital_PUSHClear.Enabled = false;
			}
			if(Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
			{
				long maskResult = SetMaskValue(0x400,0x400,6);
				 maskResult = SetMaskValue(0x04,0x04,23);
				Bt_Digital_PUSHClear.Enabled = true;
			}
			if(Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
			{
				long maskResult = SetMaskValue(0x400,0x400,6);
				 maskResult = SetMaskValue(0x04,0x00,23);
				Bt_Digital_PUSHClear.Enabled = true;
			}
		}
	}



															//------Output------------
			private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
	{
		// While allowwrite is false, no SetMaskValue call is made and the lock is not taken.
		if(allowwrite)
		{
			Monitor.Enter(this);
			try
			{
				// None clears bit 0x100 of target 23 and bit 0x01 of target 24. Relay On sets both
				// bits. Relay Off sets bit 0x100 and clears bit 0x01.
				if(Cb_Digital_DO1_OfflineAction.Text == "None")
				{
					long maskResult = SetMaskValue(0x100,0x00,23);
					 maskResult = SetMaskValue(0x01,0x00,24);
					 
				}
				if(Cb_Digital_DO1_OfflineAction.Text == "Relay On")
				{
					long maskResult = SetMaskValue(0x100,0x100,23);
					 maskResult = SetMaskValue(0x01,0x01,24);
				}
				if(Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
				{
					long maskResult = SetMaskValue(0x100,0x100,23);
					 maskResult = SetMaskValue(0x01,0x00,24);
				}
			}
				catch(Exception)
				{
				string message = "Only numbers";
				string title = "Only numbers";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				
				}
		// Releases the lock taken above. It runs after the try block whether or not the catch ran.
		Monitor.Exit(this);
		}
	}	

	/// <summary>
	/// Both bits are in target 25. None clears 0x01 and 0x100, Relay On sets both, and Relay Off
	/// clears 0x100 and sets 0x01.
	/// </summary>
	private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			Monitor.Enter(this);
			try
			{
				if(Cb_Digital_DO1_StartAction.Text == "None")
				{
					long maskResult = SetMaskValue(0x01,0x00,25);
					 maskResult = SetMaskValue(0x100,0x00,25);
					
				}
				if(Cb_Digital_DO1_StartAction.Text == "Relay On")
				{
					long maskResult = SetMaskValue(0x100,0x100,25);
					 maskResult = SetMaskValue(0x01,0x01,25);
				}
				if(Cb_Digital_DO1_StartAction.Text == "Relay Off")
				{
					long maskResult = SetMaskValue(0x100,0x00,25);
					 maskResult = SetMaskValue(0x01,0x01,25);
				}
			}
				catch(Exception)
				{
				string message = "Only numbers";
				string title = "Only numbers";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				
				}
		Monitor.Exit(this);
		}
	}	
															//------Settings------------
	private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			Monitor.Enter(this);
			try
			{
				// The number goes into bits 8 to 15 of target 24; for example, 30 becomes 30 << 8
				// = 7680 (0x1E00). Convert.ToInt16 throws on text that is not a whole number
				// within the Int16 range, and the catch then restores lastvalue.
				Int32 val = Convert.ToInt16(Cb_Digital_WaitTime.Text) << 8;
				long maskResult = SetMaskValue(0xff00,(Int32)val,24);
			}
			catch(Exception)
			{
				string message = "Only number 0 -> 255";
				string title = "Only number 0 -> 255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Cb_Digital_WaitTime.Text = lastvalue;
			}
		Monitor.Exit(this);
		}
	}



//-----------------------Show mode---------------------------------
private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
{
	// Each of the sixteen show-mode check boxes owns one bit of showmode, from 0x0001 for this box
	// up to 0x8000 for SetTemp. Checking a box sets its bit, unchecking clears it, and only that
	// bit is passed as the mask.
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Temperature.Checked)
		{
			long maskResult = SetMaskValue(0x0001,0x0001,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0001,0x0000,showmode);
		}
	}
}

private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Humidity.Checked)
		{
			long maskResult = SetMaskValue(0x0002,0x0002,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0002,0x0000,showmode);
		}
	}
}

private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Time.Checked)
		{
			long maskResult = SetMaskValue(0x0004,0x0004,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0004,0x0000,showmode);
		}
	}
}

private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_DayTemp.Checked)
		{
			long maskResult = SetMaskValue(0x0008,0x0008,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0008,0x0000,showmode);
		}
	}
}

private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_NightTemp.Checked)
		{
			long maskResult = SetMaskValue(0x0010,0x0010,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0010,0x0000,showmode);
		}
	}
}

private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_OutsideTemp.Checked)
		{
			long maskResult = SetMaskValue(0x0020,0x0020,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0020,0x0000,showmode);
		}
	}
}

	/// <summary>
	/// The bits continue in order: DHWTemp is 0x0040 and HeatingCurve is 0x0080.
	/// </summary>
	private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_DHWTemp.Checked)
		{
			long maskResult = SetMaskValue(0x0040,0x0040,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0040,0x0000,showmode);
		}
	}
}

	private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_HeatingCurve.Checked)
		{
			long maskResult = SetMaskValue(0x0080,0x0080,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0080,0x0000,showmode);
		}
	}
}

	/// <summary>
	/// Remote0 through Remote4 take bits 0x0100, 0x0200, 0x0400, 0x0800 and 0x1000 in turn.
	/// </summary>
	private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Remote0.Checked)
		{
			long maskResult = SetMaskValue(0x0100,0x0100,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0100,0x0000,showmode);
		}
	}
}

	private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Remote1.Checked)
		{
			long maskResult = SetMaskValue(0x0200,0x0200,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0200,0x0000,showmode);
		}
	}
}

	private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Remote2.Checked)
		{
			long maskResult = SetMaskValue(0x0400,0x0400,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0400,0x0000,showmode);
		}
	}
}

	private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Remote3.Checked)
		{
			long maskResult = SetMaskValue(0x0800,0x0800,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x0800,0x0000,showmode);
		}
	}
}

	private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_Remote4.Checked)
		{
			long maskResult = SetMaskValue(0x1000,0x1000,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x1000,0x0000,showmode);
		}
	}
}

/// <summary>
/// TPO, CO2 and SetTemp take the top three bits: 0x2000, 0x4000 and 0x8000.
/// </summary>
private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_TPO.Checked)
		{
			long maskResult = SetMaskValue(0x2000,0x2000,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x2000,0x0000,showmode);
		}
	}
}

private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_CO2.Checked)
		{
			long maskResult = SetMaskValue(0x4000,0x4000,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x4000,0x0000,showmode);
		}
	}
}

private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
{
	if(allowwrite)
	{
		if(Chb_Settings_ShowMode_SetTemp.Checked)
		{
			long maskResult = SetMaskValue(0x8000,0x8000,showmode);
		}
		else
		{
			long maskResult = SetMaskValue(0x8000,0x0000,showmode);
		}
	}
}
			//--------------------------------Knob Settings------------------------------------

private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
{
 // The number is shifted into bits 8 to 11 of target 22 with mask 0x0f00; for example, 3 gives
 // 0x0300. There is no catch here, so text that is not a whole number, or a shifted value above
 // 65535 for Convert.ToUInt16, throws out of the handler.
 if(allowwrite)
	{
		shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
		long maskResult = SetMaskValue(0x0f00,(Int32)shortvalue,22);
	}
}

private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
{
 if(allowwrite)
	{
	// The long-edit number uses bits 12 to 15 with mask 0xf000; for example, 3 gives 3 << 12 =
	// 12288 (0x3000).
	shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
	long maskResult = SetMaskValue(0xf000,(Int32)shortvalue,22);
	}
}

//-----------------------------------------QuickEditMode----------------------------------------------------

	private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
	{
		// Each quick-edit radio button writes its code into bits 8 to 15 of quckeditmodenumber: 0
		// for None, then 1 to 6 for PresenceMode, DayNIghtMode, Fan, HeatCoolMode, ChangeShowMode
		// and UserPatternMode. The handlers do not read Checked, so a button writes its code
		// whenever its state changes in either direction.
		if(allowwrite)
		{
			long maskResult = SetMaskValue(0xff00,0x0000,quckeditmodenumber);
		}
	}
	private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			long maskResult = SetMaskValue(0xff00,0x0100,quckeditmodenumber);
		}
	}	
	private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			long maskResult = SetMaskValue(0xff00,0x0200,quckeditmodenumber);
		}
	}
	private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			long maskResult = SetMaskValue(0xff00,0x0300,quckeditmodenumber);
		}
	}	
	private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			long maskResult = SetMaskValue(0xff00,0x0400,quckeditmodenumber);
		}
	}
	private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			long maskResult = SetMaskValue(0xff00,0x0500,quckeditmodenumber);
		}
	}
	private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			// The code 6 is passed through the shared field shortvalue, which gives the same
			// 0x0600 that a literal would.
			shortvalue = 0x0600;
			long maskResult = SetMaskValue(0xff00,(Int32)shortvalue,quckeditmodenumber);
		}
	}

//------------------------------------------Serial Port---------------------------------------------------

		private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			// Parity uses bits 0 and 1 of target 4: 0 for None, 1 for Even and 2 for Odd.
			if(Cb_Settings_SerialPort_Parity.Text == "None")
			{
				long maskResult = SetMaskValue(0x03,0x00,4);
			}
			if(Cb_Settings_SerialPort_Parity.Text == "Even")
			{
				long maskResult = SetMaskValue(0x03,0x01,4);
			}	
			if(Cb_Settings_SerialPort_Parity.Text == "Odd")
			{
				long maskResult = SetMaskValue(0x03,0x02,4);
			}
		}
	}
		private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
	{
		if(allowwrite)
		{
			// Stop bits use bit 2 (0x04) of target 4: it is cleared for One and set for Two.
			if(Cb_Settings_SerialPort__StopBits.Text == "One")
			{
				long maskResult = SetMaskValue(0x04,0x00,4);
			}
			if(Cb_Settings_SerialPort__StopBits.Text == "Two")
			{
				long maskResult = SetMaskValue(0x04,0x04,4);
			}	
		}
	}
//-----------------------------------Show time----------------------------------

		private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
{
	// Saves the text in lastvalue so that an invalid entry can be restored.
	lastvalue = Tb_Settings_ShowTime.Text;
}		

	private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e) 
	{
		try
		{
			if(e.KeyCode == Keys.Return)
			{
				// The XOR passes for values from 0 to 25 inclusive. Above 25 both sides are false,
				// and below 0 both sides are true.
				if(Convert.ToDouble(Tb_Settings_ShowTime.Text)<=25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text)<0  )
				{
					System.Threading.Monitor.Enter(this);
					
					// The value is stored in tenths, by multiplying by 10 and rounding. For
					// example, 2.5 gives 25, and 25 gives 250, which still fits the low byte
					// selected by mask 0xff.
					shortvalue =(UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text)*10);
					long maskResult = SetMaskValue(0xff,(Int32)shortvalue,showtime);
					
					// Only an accepted value becomes the new restore point.
					lastvalue = Tb_Settings_ShowTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 25)";

					string title = "Only number (0 -> 25)";

					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Settings_ShowTime.Text = lastvalue;
				}
			}
		}
		catch(Exception)
		{
			string message = "Only number (0 -> 25)";

			string title = "Only number (0 -> 25)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			Tb_Settings_ShowTime.Text = lastvalue;
		}
	}

	/// <summary>
	/// Runs the same check and write as the Return path, this time when focus leaves the box.
	/// </summary>
	private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
{
	try
	{
		if(Convert.ToDouble(Tb_Settings_ShowTime.Text)<=25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text)<0 )
		{
			System.Threading.Monitor.Enter(this);
			
			shortvalue =(UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text)*10);
			long maskResult = SetMaskValue(0xff,(Int32)shortvalue,showtime);
			
			lastvalue = Tb_Settings_ShowTime.Text;
			System.Threading.Monitor.Exit(this);
		}
		else
		{
			string message = "Only number (0 -> 25)";

			string title = "Only number (0 -> 25)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			Tb_Settings_ShowTime.Text = lastvalue;
		}
	}
	catch(Exception)
	{
		string message = "Only number (0 -> 25)";

		string title = "Only number (0 -> 25)";

		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result = MessageBox.Show(message, title, buttons);
		Tb_Settings_ShowTime.Text = lastvalue;
	}
}


//------------------------------------Edit return time---------------------------------
		private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
{
	lastvalue = Tb_Settings_EditReturnTime.Text;
}	

		private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e) 
	{
		try
		{
			if(e.KeyCode == Keys.Return)
			{
				// With <= 0 on the right side, zero is rejected, so the XOR passes only for values
				// above 0 and up to 25.
				if(Convert.ToDouble(Tb_Settings_EditReturnTime.Text)<=25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <=0 )
				{
					System.Threading.Monitor.Enter(this);
				
					// The tenths value goes into bits 8 to 15 with mask 0xff00. For example, 1.5
					// gives 15 << 8 = 3840 (0x0F00), and 25 gives 250 << 8 = 64000, which still
					// fits the UInt16 cast.
					shortvalue =(UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text)*10) << 8);
					long maskResult = SetMaskValue(0xff00,(Int32)shortvalue,editreturntime);
				
					lastvalue = Tb_Settings_EditReturnTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0,01 -> 25)";

					string title = "Only number (0,01 -> 25)";

					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Settings_EditReturnTime.Text = lastvalue;
				}
			}
		}
		catch(Exception)
		{
			string message = "Only number (0,01 -> 25)";

			string title = "Only number (0,01 -> 25)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			Tb_Settings_EditReturnTime.Text = lastvalue;
		}
	}



		/// <summary>
		/// Runs the same check and write as the Return path, this time when focus leaves the box.
		/// </summary>
		private void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
{
	try
	{

		if(Convert.ToDouble(Tb_Settings_EditReturnTime.Text)<=25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text)<=0 )
		{
			System.Threading.Monitor.Enter(this);
			
			shortvalue =(UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text)*10) << 8);
			long maskResult = SetMaskValue(0xff00,(Int32)shortvalue,editreturntime);
			
			lastvalue = Tb_Settings_EditReturnTime.Text;
			System.Threading.Monitor.Exit(this);
		}
		else
		{
			string message = "Only number (0,01 -> 25)";

			string title = "Only number (0,01 -> 25)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			Tb_Settings_EditReturnTime.Text = lastvalue;
		}
	}
	catch(Exception)
	{
		string message = "Only number (0,01 -> 25)";

		string title = "Only number (0,01 -> 25)";

		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result = MessageBox.Show(message, title, buttons);
		Tb_Settings_EditReturnTime.Text = lastvalue;
	}
}

//-----------------------------Long push time-------------------------
		private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
{
	lastvalue = Tb_Settings_LongPushTime.Text;
}	

		private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e) 
	{
		try
		{
			if(e.KeyCode == Keys.Return)
			{
				// Uses the same range as the edit-return time, above 0 and up to 25, but the
				// tenths value goes unshifted into the low byte with mask 0xff; for example, 0.8
				// gives 8.
				if(Convert.ToDouble(Tb_Settings_LongPushTime.Text)<=25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <=0 )
				{
					System.Threading.Monitor.Enter(this);
				
					shortvalue =(UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text)*10);
					long maskResult = SetMaskValue(0xff,(Int32)shortvalue,longpushtime);
				
					lastvalue = Tb_Settings_LongPushTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0,01 -> 25)";

					string title = "Only number (0,01 -> 25)";

					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Settings_LongPushTime.Text = lastvalue;
				}
			}
		}
		catch(Exception)
		{
			string message = "Only number (0,01 -> 25)";

			string title = "Only number (0,01 -> 25)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			Tb_Settings_LongPushTime.Text = lastvalue;
		}
	}



		/// <summary>
		/// Does the same as the Return handler above, triggered when focus leaves the box.
		/// </summary>
		private void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
{
	try
	{

		if(Convert.ToDouble(Tb_Settings_LongPushTime.Text)<=25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text)<=0 )
		{
			System.Threading.Monitor.Enter(this);
			
			shortvalue =(UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text)*10);
			long maskResult = SetMaskValue(0xff,(Int32)shortvalue,longpushtime);
			
			lastvalue = Tb_Settings_LongPushTime.Text;
			System.Threading.Monitor.Exit(this);
		}
		else
		{
			string message = "Only number (0,01 -> 25)";

			string title = "Only number (0,01 -> 25)";

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, title, buttons);
			Tb_Settings_LongPushTime.Text = lastvalue;
		}
	}
	catch(Exception)
	{
		string message = "Only number (0,01 -> 25)";

		string title = "Only number (0,01 -> 25)";

		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result = MessageBox.Show(message, title, buttons);
		Tb_Settings_LongPushTime.Text = lastvalue;
	}
}

//-------------------------------Delay Time-------------------
		private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
{
	// Saves the delay-time text in lastvalue when the box gains focus.
	lastvalue = Tb_Settings_DelayTime.Text;
}	
}
}
