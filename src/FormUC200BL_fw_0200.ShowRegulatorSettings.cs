/*
 * Reads the controller settings through mDriver into the regulator tab's controls, and writes
 * temperature values typed into text boxes. regulatorsett fetches two blocks of values with
 * CreateAndRegisterVariables100, mDriver.UpdateItem and m100Variables. It then unpacks bit flags,
 * scaled integers and byte pairs into radio buttons, check boxes and text boxes. The tab-change
 * handlers pick which loader runs and hold allowwrite false while it runs. The text-box handlers
 * share lastvalue: Enter saves the text, and Return or Leave parses, range-checks and scales it by
 * 100 for SetValue or SetMaskValue, restoring lastvalue on rejection.
 */
using System;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Resources;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
public partial class FormUC200BL_fw_0200 : Form
{
	/// <summary>
	/// Loads the regulator tab from two blocks: the values read after
	/// CreateAndRegisterVariables100(25,4) and those read after
	/// CreateAndRegisterVariables100(36,8). Each block is requested by the create call and then
	/// mDriver.UpdateItem(mStatusItem), before m100Variables is read. Index 0 is read again after
	/// the second call and decoded as a different setting, so indices always follow the latest
	/// create call.
	/// </summary>
	private void regulatorsett()
	{
		CreateAndRegisterVariables100(25,4);
		mDriver.UpdateItem(mStatusItem);
		ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes end_0;
		// Every read asks for the actual value with the ObjectToClient transformation. end_0
		// receives its attributes and is overwritten by each later read.
		var value=m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		// Only this first read's quality is tested. When TransmissionError is set, the message box
		// shows and the method returns before any control changes.
		if ((end_0.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
		{
			MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
			return;
		}
		// Word 0 is a bit field. Bit 0 picks residential or hotel presence mode, bit 1 absolute or
		// relative temperature correction, bit 4 valve exercise, bit 5 valve polarity, bit 6 reset
		// of temperature correction and bit 7 the regulation type. For example, 0x0013 selects
		// residential, absolute and valve exercise on, with the other options at their cleared
		// choice. Bits 2 and 3 are not looked at.
		if((value & 0x0001)>0)
		{
			RbPmResidential.Checked=true;
		}
		else
		{
			Rb_ControllerSettings_PresenceMode_Hotel.Checked=true;
		}

		if((value & 0x0002)>0)
		{
			Rb_ControllerSettings_TempCorr_Absolute.Checked=true;
		}
		else
		{
			RbTcRelative.Checked=true;
		}

		if((value & 0x0010)>0)
		{
			Rb_ControllerSettings_ValveExcercise_ON.Checked=true;
		}
		else
		{
			RbValveExcerciseOff.Checked=true;
		}

		// Polarity is a single check box, so both branches set it explicitly instead of leaving
		// its earlier state.
		if((value & 0x0020)>0)
		{
			Chb_ControllerSettings_Valvepolarity_NO.Checked=true;
		}
		else
		{
			Chb_ControllerSettings_Valvepolarity_NO.Checked=false;
		}

		if((value & 0x0040)>0)
		{
			Rb_ControllerSettings_ResetTempCorrection_Enable.Checked=true;
		}
		else
		{
			ResetTempCorrectionDisable.Checked=true;
		}

		if((value & 0x0080)>0)
		{
			Chb_ControllerSettings_RegulationType_PI.Checked=true;
		}
		else
		{
			RegulationTypePI.Checked=true;
		}

		// Word 1 is the proportional band in tenths. A raw 25 becomes 2.5 and is shown as "2.5"
		// with the current culture's decimal separator.
		value=m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		var valued=(double)value/10;
		Tb_ControllerSettings_Pband.Text=string.Format("{0:F1}",valued);

		// Word 2 is shown as a whole number without scaling.
		value=m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		Tb_ControllerSettings_Iconst.Text=string.Format("{0:F0}",value);

		// Word 3 is another bit field: bit 4 heat only, bit 5 cool only and bit 7 external versus
		// internal regulation temperature. Its other bits are ignored here.
		value=m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		if((value & 0x0010)>0)
		{
			Chb_ControllerSettings_HeatOnly_Enable.Checked=true;
		}
		else
		{
			Chb_ControllerSettings_HeatOnly_Disable.Checked=true;
		}

		if((value & 0x0020)>0)
		{
			Chb_ControllerSettings_CoolOnly_Enable.Checked=true;
		}
		else
		{
			Chb_ControllerSettings_CoolOnly_Disable.Checked=true;
		}

		if((value & 0x0080)>0)
		{
			Chb_ControllerSettings_regulationtemp_External.Checked=true;
		}
		else
		{
			Chb_ControllerSettings_regulationtemp_Internal.Checked=true;
		}

		// The second block starts at 36 with eight values, of which indices 0, 2, 4, 5, 6 and 7
		// are shown on the form.
		CreateAndRegisterVariables100(36,8);
		mDriver.UpdateItem(mStatusItem);
		value=m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		// The sensor correction is a signed 16-bit value in hundredths, so it is narrowed to short
		// before scaling to keep its sign. A raw 0xFF9C becomes -100 and is shown as "-1.00";
		// without the cast it would read as 65436.
		var signedValue=(long)(short)value;
		var tempSensCorr=(double)signedValue/100;
		Tb_ControllerSettings_TempSensCorr.Text=string.Format("{0:F2}",tempSensCorr);
		// This word packs two settings: the low byte is the temperature step in hundredths and the
		// high byte the time schedule step. For example, 0x0F32 gives 50 / 100 = 0.50 and 15.
		value=m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		var stepWord=value;
		var tempStep=(double)(stepWord & 0x00FF) / 100;
		Tb_ControllerSettings_TempStep.Text=string.Format("{0:F2}",tempStep);
		var scheduleStep=(double)((stepWord & 0xFF00) >>8);
		Tb_ControllerSettings_TimeSchedStep.Text=string.Format("{0:F0}",scheduleStep);
		// Word 4 holds four display flags in bits 0 to 3. All four boxes are cleared first, so
		// each clear flag leaves its box unchecked. For example, 0x0005 checks only Temp and Time.
		value=m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		Chb_ControllerSettings_Showmode_Temp.Checked=false;
		Chb_ControllerSettings_Showmode_OutTemp.Checked=false;
		Chb_ControllerSettings_Showmode_Time.Checked=false;
		Chb_ControllerSettings_Showmode_Rh.Checked=false;
		if((value & 0x0001) >0)
		{
			Chb_ControllerSettings_Showmode_Temp.Checked=true;
		}
		if((value & 0x0002) >0)
		{
			Chb_ControllerSettings_Showmode_OutTemp.Checked=true;
		}
		if((value & 0x0004) >0)
		{
			Chb_ControllerSettings_Showmode_Time.Checked=true;
		}
		if((value & 0x0008) >0)
		{
			Chb_ControllerSettings_Showmode_Rh.Checked=true;
		}

		value=m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		var showWord=value;
		// The low byte is the show time in tenths and the high byte is the edit return time. For
		// example, 0x0F1E gives 30 / 10 = 3.0, shown as "3.0", and 0x0F = 15.
		var showtime=(double)(showWord & 0x00FF)/10;
		Tb_ControllerSettings_Showtime.Text=string.Format("{0:F1}",showtime);
		var returnTime=(double)((showWord & 0xFF00) >>8);
		Tb_ControllerSettings_EditReturnTime.Text=string.Format("{0:F0}",returnTime);
		// The low byte of word 6 selects the quick edit mode: 0 writes "None" and 1 writes
		// "Presence". Any other value leaves the combo box text as it was.
		value=m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		if((value & 0x00FF)==0) 
		{
			Cb_ControllerSettings_QuickEditMode.Text="None";
		}
		if((value & 0x00FF)==1) 
		{
			Cb_ControllerSettings_QuickEditMode.Text="Presence";
		}
		// Word 7 packs two push times, both in tenths: the low byte is the long push and the high
		// byte the super long push. For example, 0x1E14 gives 20 / 10 = 2.0 and 30 / 10 = 3.0.
		value=m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Actual, out end_0 ,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ObjectToClient);
		var pushWord=value;
		var longPush=(double)(pushWord & 0x00FF)/10;
		Tb_ControllerSettings_TbLongPushTime.Text=string.Format("{0:F1}",longPush);
		var superLongPush=(double)((pushWord & 0xFF00)>>8);
		Tb_ControllerSettings_SuperLongPushTime.Text=string.Format("{0:F1}",superLongPush/10);
	}
		/// <summary>
		/// Refreshes the tab just selected. Index 0 loads presence mode plus the allowed and set
		/// modes, 1 allowed operation modes, 2 regulator settings, 3 temperature, 4 inputs, 5
		/// outputs, 6 serial port and 7 backlight. Any other index only toggles the flag.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// allowwrite is cleared before any loader runs and set back to true only after every
			// index test has been made.
			allowwrite =false;

			if (tabControl1.SelectedIndex == 3) 
			{
				temperature();
			}

			if (tabControl1.SelectedIndex == 5) 
			{
				outputs();
			}
			if(tabControl1.SelectedIndex == 0)
			{
				presencemode();
				allowedmodes();
				setmodes();
			}
			if(tabControl1.SelectedIndex == 2)
			{
				regulatorsett();
			}
			if(tabControl1.SelectedIndex == 6)
			{
				serialport();
			}

			if(tabControl1.SelectedIndex == 4)
			{
				inputss();
			}
			if(tabControl1.SelectedIndex == 1)
			{
				allowedoperationsmodes();
			}
			if(tabControl1.SelectedIndex == 7)
			{
				readBacklight();
			}
			allowwrite =true;
		}

		/// <summary>
		/// Handles the nested tab control. Index 0 reloads the allowed modes and index 1 the set
		/// modes, each wrapped in its own clear and set of allowwrite; other indexes do nothing.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(tabControl2.SelectedIndex == 0)
			{
				allowwrite =false;
				allowedmodes();
				allowwrite =true;
			}
			if(tabControl2.SelectedIndex == 1)
			{
				allowwrite =false;
				setmodes();
				allowwrite =true;
			}
		}

		#region outputs_operation
		/// <summary>
		/// Each relay button passes a different single bit, 0x0001 to 0x0010, to SetRelayValue, so
		/// the five buttons map to bits 0 to 4.
		/// </summary>
		void btoutheat_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0001);
		}
		void btoutcool_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0002);
		}
		void btoutfan1_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0004);
		}
		void btoutfan2_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0008);
		}
		void btoutfan3_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0010);
		}
		#endregion

		/// <summary>
		/// Saves the text on entry so that a rejected value can be put back. lastvalue is one field
		/// shared by all the text boxes below, and each Enter handler overwrites it.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			lastvalue=Tb_Temperature_SetTempCorrection.Text;
		}

		/// <summary>
		/// Acts only on the Return key; any other key passes through without a check.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr) & System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= System.Convert.ToDouble(valueminreltempcorr))
					{
						// Locking on the form instance serializes the write and the updates of
						// shortvalue and lastvalue with any other code that locks the same object.
						lock(this)
						{
						// The value is sent in hundredths, so "1.5" becomes 150. Convert.ToInt16
						// rounds the product to the nearest integer and throws OverflowException
						// outside -32768 to 32767, which the catch block also reports.
						shortvalue=System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
						SetValue(shortvalue,11);
						// After a successful write, the accepted text becomes the new restore
						// point.
						lastvalue=Tb_Temperature_SetTempCorrection.Text;
						}
					}
					else
					{
						string message = "Only number ("+valueminreltempcorr+" ->" + valuemaxreltempcorr +")";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resulta;
						resulta = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetTempCorrection.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				// Any exception from the try block, including one from SetValue, shows the range
				// message and puts the saved text back.
				string message = "Only number ("+valueminreltempcorr+" ->" + valuemaxreltempcorr +")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text=lastvalue;
			} 
		}
		/// <summary>
		/// Runs the same check and write as the Return key when focus leaves the box. A value
		/// confirmed with Return is therefore written a second time when the box loses focus.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr) & System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= System.Convert.ToDouble(valueminreltempcorr))
				{
					lock(this)
					{
					shortvalue=System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
					SetValue(shortvalue,11);
					lastvalue=Tb_Temperature_SetTempCorrection.Text;
					}
				}
				else
				{
					string message = "Only number ("+valueminreltempcorr+" ->" + valuemaxreltempcorr +")";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult resulta;
					resulta = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetTempCorrection.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number ("+valueminreltempcorr+" ->" + valuemaxreltempcorr +")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text=lastvalue;
			} 
		}

		/// <summary>
		/// Writes the day heating setpoint to 14 on Return. The XOR test accepts a value only when
		/// exactly one comparison holds. 21.5 passes (first true, second false), 250 fails (both
		/// false), and -200 or below fails (both true). The accepted range is therefore above -200
		/// up to 199.99.
		/// </summary>
		void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
					{
						lock(this)
						{
						// The setpoint is scaled to hundredths as a long, so 21.5 becomes 2150 and
						// -5.25 becomes -525. Convert.ToInt64 rounds any remaining fraction.
						long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
						// 65535 is 0xFFFF, which covers all 16 bits of the scaled value passed to
						// SetMaskValue.
						SetMaskValue(65535,var,14);
						lastvalue=Tb_Temperature_SetDayHeatingTemp.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resulta;
						resulta = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leave repeats the Return-key check and write for the day heating setpoint.
		/// </summary>
		void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
				{
					lock(this)
					{
					long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
					SetMaskValue(65535,var,14);
					lastvalue=Tb_Temperature_SetDayHeatingTemp.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult resulta;
					resulta = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Stores the day heating text as the restore point for a rejected value.
		/// </summary>
		void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue=Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Uses the same pattern as the day heating handlers, writing the night heating setpoint to
		/// 15.
		/// </summary>
		void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
					{
						lock(this)
						{
						long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
						SetMaskValue(65535,var,15);
						lastvalue=Tb_Temperature_SetNightHeatingTemp.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resulta;
						resulta = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leave repeats the range test and the write to 15, restoring lastvalue on failure.
		/// </summary>
		void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
				{
					lock(this)
					{
					long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
					SetMaskValue(65535,var,15);
					lastvalue=Tb_Temperature_SetNightHeatingTemp.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult resulta;
					resulta = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
			}
		}

		void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue=Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Depression heating setpoint: same XOR range test and hundredths scaling, written to 16.
		/// </summary>
		void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
					{
						lock(this)
						{
						long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
						SetMaskValue(65535,var,16);
						lastvalue=Tb_Temperature_SetDepressionHeatingTemp.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resulta;
						resulta = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leave repeats the check and the write to 16 for the depression heating box.
		/// </summary>
		void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
				{
					lock(this)
					{
					long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
					SetMaskValue(65535,var,16);
					lastvalue=Tb_Temperature_SetDepressionHeatingTemp.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult resulta;
					resulta = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
			}
		}

		void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue=Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Day cooling setpoint, written to 17 with the same range test and scaling.
		/// </summary>
		void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
					{
						lock(this)
						{
						long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
						SetMaskValue(65535,var,17);
						lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resulta;
						resulta = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leave repeats the check and the write to 17 for the day cooling box.
		/// </summary>
		void SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
				{
					lock(this)
					{
					long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
					SetMaskValue(65535,var,17);
					lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult resulta;
					resulta = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
		}

		void SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Night cooling setpoint, written to 18 with the same range test and scaling.
		/// </summary>
		void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
					{
						lock(this)
						{
						long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
						SetMaskValue(65535,var,18);
						lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult resulta;
						resulta = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leave repeats the check and the write to 18 for the night cooling box.
		/// </summary>
		void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
				{
					lock(this)
					{
					long var=System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
					SetMaskValue(65535,var,18);
					lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult resulta;
					resulta = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult resulta;
				resulta = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Stores the night cooling text so that Leave or Return can restore it after a rejected
		/// value.
		/// </summary>
		void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
		}
	}
}
