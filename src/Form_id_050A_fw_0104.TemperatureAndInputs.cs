/*
 * Event handlers of the form that turn edits in temperature text boxes, digital-input combo boxes
 * and manual-override check boxes into SetMaskValue calls, each with a mask, a value and an index.
 * For a temperature box, Enter saves the current text, then Return in KeyDown or losing focus in
 * Leave parses the text, checks its range, scales it to hundredths and writes it while holding a
 * lock on the form. A rejected or unparsable entry shows a message and puts the saved text back.
 * Most boxes share the single lastvalue field for that saved text, while the two
 * relative-correction boxes keep their own fields. The combo boxes and check boxes write only
 * while allowwrite is true, and set or clear single bits or one byte.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_050A_fw_0104 :System.Windows.Forms.Form
	{
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
			if(e.KeyCode==Keys.Return)
			{

			// The XOR is true only when exactly one side holds. 50 gives true^false and passes.
			// 250 gives false^false and -250 gives true^true, so both are rejected. The values
			// that pass are above -200 and up to 199.99.
			if((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=-200))
			{
				// The lock on the form keeps the write and the update of lastvalue together for
				// any other code that locks on this form.
				Monitor.Enter(this);
				// Scales to hundredths and rounds to the nearest whole number, with ties going to
				// the even number. "21.5" becomes 2150 and "-12.34" becomes -1234. The range check
				// keeps the result between -20000 and 19999.
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
				// Passes all sixteen mask bits with index 17. The night and depression handlers
				// send the same kind of value with 18 and 19.
				SetMaskValue(0xffff,wrtvalue,17);
				// Saving the accepted text makes it the value that the next rejected entry
				// restores.
				lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				// Puts back the text saved on Enter or by the last accepted write.
				Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Runs the same check and write as KeyDown without waiting for a key. A Return that is
		/// accepted and then followed by leaving the box sends the same value twice.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try{
			if((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
				SetMaskValue(0xffff,wrtvalue,17);
				lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// lastvalue is one field shared by several boxes in this file. Refreshing it on entry
		/// makes a rejected edit restore this box's own text and not another box's.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
		}
		
		/// <summary>
		/// Same flow as the day cooling KeyDown, but the accepted value goes to index 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
			if(e.KeyCode==Keys.Return)
			{
				
			if((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
				SetMaskValue(0xffff,wrtvalue,18);
				lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Same check and write as the night KeyDown, run when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try{
			if((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
				SetMaskValue(0xffff,wrtvalue,18);
				lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Saves this box's text in the shared lastvalue so a rejected edit here restores it.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Temperature_SetDepressionCoolingTemp.Text;
		}
		
		/// <summary>
		/// Same parse, range and scaling as the day cooling KeyDown, written to index 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
			if(e.KeyCode==Keys.Return)
			{
			if((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
				SetMaskValue(0xffff,wrtvalue,19);
				lastvalue=Tb_Temperature_SetDepressionCoolingTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
			}
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Same check and write as the depression KeyDown, run when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try{
			if((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
				SetMaskValue(0xffff,wrtvalue,19);
				lastvalue=Tb_Temperature_SetDepressionCoolingTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// The relative corrections keep their saved text in valueminreltempcorr and
		/// valuemaxreltempcorr instead of the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valueminreltempcorr=Tb_Temperature_MinRelativeTempCorrection.Text;
		}
		
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
			if(e.KeyCode==Keys.Return)
			{
				
			// Here the XOR passes values above -200 up to 0. -5 gives true^false and passes, 3
			// gives false^false and -250 gives true^true.
			if((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=0)^(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=-200))
			{
				Monitor.Enter(this);
				// Multiplying by -100 sends the magnitude, so the value sent for index 32 is never
				// negative. "-1.5" becomes 150 and "0" becomes 0.
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*(-100));
				SetMaskValue(0xffff,wrtvalue,32);
				valueminreltempcorr=Tb_Temperature_MinRelativeTempCorrection.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",MessageBoxButtons.OK);
				// Restores from valueminreltempcorr and not from lastvalue.
				Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
			}
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",MessageBoxButtons.OK);
			Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
			}
		}
		
		/// <summary>
		/// Same range and sign flip as the KeyDown handler, applied when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try{
			if((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=0)^(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*(-100));
				SetMaskValue(0xffff,wrtvalue,32);
				valueminreltempcorr=Tb_Temperature_MinRelativeTempCorrection.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",MessageBoxButtons.OK);
				Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",MessageBoxButtons.OK);
			Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
			}
		}
		
		/// <summary>
		/// Saves the text in the box's own field so edits in other boxes do not overwrite it.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valuemaxreltempcorr=Tb_Temperature_MaxRelativeTempCorrection.Text;
		}
		
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
			if(e.KeyCode==Keys.Return)
			{

			// This passes only for 0 <= value <= 199.99, as the message text names 0 as the
			// lower end.
			if((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<0))
			{
				Monitor.Enter(this);
				// Scaled by 100 with no sign change, so "2.5" becomes 250 for index 33.
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*(100));
				SetMaskValue(0xffff,wrtvalue,33);
				valuemaxreltempcorr=Tb_Temperature_MaxRelativeTempCorrection.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",MessageBoxButtons.OK);
				Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
			}
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",MessageBoxButtons.OK);
			Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
			}
		}
		
		/// <summary>
		/// Same 0 to 199.99 check and write as the KeyDown handler, run when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try{
			if((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<0))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*(100));
				SetMaskValue(0xffff,wrtvalue,33);
				valuemaxreltempcorr=Tb_Temperature_MaxRelativeTempCorrection.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",MessageBoxButtons.OK);
				Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",MessageBoxButtons.OK);
			Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
			}
		}
		
		/// <summary>
		/// Saves this box's text in the shared lastvalue before editing starts.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Temperature_MinUserSettingsTemp.Text;
		}
		
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
			if(e.KeyCode==Keys.Return)
			{

			if((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100);
				// The user minimum goes to index 34 with the same -200 to 199.99 check as the
				// cooling values.
				SetMaskValue(0xffff,wrtvalue,34);
				lastvalue=Tb_Temperature_MinUserSettingsTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
			}
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Same check and write as the KeyDown handler, run when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try{
			if((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100);
				SetMaskValue(0xffff,wrtvalue,34);
				lastvalue=Tb_Temperature_MinUserSettingsTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
			}
		}
		
		private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_Temperature_MaxUserSettingsTemp.Text;
		}
		
		private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
			if(e.KeyCode==Keys.Return)
			{

			if((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100);
				// The user maximum goes to index 35. No check here compares it with the minimum in
				// index 34.
				SetMaskValue(0xffff,wrtvalue,35);
				lastvalue=Tb_Temperature_MaxUserSettingsTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				Tb_Temperature_MaxUserSettingsTemp.Text=lastvalue;
			}
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_MaxUserSettingsTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Same check and write as the KeyDown handler, run when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try{
			if((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=199.99)^(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=-200))
			{
				Monitor.Enter(this);
				Int64 wrtvalue=Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100);
				SetMaskValue(0xffff,wrtvalue,35);
				lastvalue=Tb_Temperature_MaxUserSettingsTemp.Text;
				Monitor.Exit(this);
			}
			else{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				Tb_Temperature_MaxUserSettingsTemp.Text=lastvalue;
			}
			}
			catch(System.Exception ex)
			{
			MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			Tb_Temperature_MaxUserSettingsTemp.Text=lastvalue;
			}
		}
		
/// <summary>
/// Each choice passes mask 0x0100 with either 0x0100 or 0x0000 for index 25, so the two choices
/// differ only in that bit. Any other text in the box writes nothing.
/// </summary>
private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
{
	if(allowwrite)
	{
		if(Cb_Inputs_DI1_regulation.Text=="Regulation enable")
		{
			SetMaskValue(0x0100,0x0100,25);
		}
		if(Cb_Inputs_DI1_regulation.Text=="Regulation disable")
		{
			SetMaskValue(0x0100,0x0000,25);
		}
	}
}

/// <summary>
/// Same pattern as DI1, using bit 0x0200 of index 25.
/// </summary>
private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
{
	if(allowwrite)
	{
		if(Cb_Inputs_DI2_regulation.Text=="Regulation enable")
		{
			SetMaskValue(0x0200,0x0200,25);
		}
		if(Cb_Inputs_DI2_regulation.Text=="Regulation disable")
		{
			SetMaskValue(0x0200,0x0000,25);
		}
	}
}

/// <summary>
/// Here the polarity runs the other way. "Normally open" sends the bit set and "Normally close"
/// sends it clear, using 0x0400. Together the four input settings use bits 0x0100 to 0x0800 of
/// index 25.
/// </summary>
private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
{
	if(allowwrite)
	{
		if(Cb_Inputs_DI1_NormalState.Text =="Normally close")
		{
			SetMaskValue(0x0400,0x0000,25);
		}
		if(Cb_Inputs_DI1_NormalState.Text =="Normally open")
		{
			SetMaskValue(0x0400,0x0400,25);
		}
	}
}

/// <summary>
/// Same as DI1's normal state, using bit 0x0800 of index 25.
/// </summary>
private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
{
	if(allowwrite)
	{
		if(Cb_Inputs_DI2_NormalState.Text =="Normally close")
		{
			SetMaskValue(0x0800,0x0000,25);
		}
		if(Cb_Inputs_DI2_NormalState.Text =="Normally open")
		{
			SetMaskValue(0x0800,0x0800,25);
		}
	}
}

/// <summary>
/// Reads the checked state of Chb_Outputs_ManualOverVAV. When it is checked, the handler sends bit
/// 0x0001 on index 9, forces the value text to "100" and then writes that value into the high byte
/// of index 9. Unchecking sends only the cleared 0x0001 bit and leaves the value byte as it was.
/// </summary>
private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, System.EventArgs e)
{
	if(allowwrite)
	{
		if (Chb_Outputs_ManualOverVAV.Checked==true)
		{
			SetMaskValue(0x0001,0x0001,9);
			Cb_Outputs_ManualOverVAV_Value.Text="100";
			Monitor.Enter(this);
			// Shifting left by 8 moves the value into the high byte: 100 becomes 25600, which is
			// 0x6400 under mask 0xFF00.
			ushort writevalue=(ushort)((Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)))<<8);
			SetMaskValue(0xFF00,writevalue,9);
			lastvalue=Cb_Outputs_ManualOverVAV_Value.Text;
			Monitor.Exit(this);

		}
		else
		{
			SetMaskValue(0x0001,0x0000,9);
		}
	}
}

/// <summary>
/// When checked, it sends bit 0x0002 on index 9 and writes 100, which is 0x0064, into the low byte
/// of index 10 under mask 0x00FF. Unchecking clears only the bit.
/// </summary>
private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, System.EventArgs e)
{
	if(allowwrite)
	{
		if (Chb_Outputs_ManualOverHeat.Checked==true)
		{
			SetMaskValue(0x0002,0x0002,9);
			Cb_Outputs_ManualOverHeat_Value.Text="100";
			Monitor.Enter(this);
			ushort writevalue=(ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
			SetMaskValue(0x00FF,writevalue,10);
			lastvalue=Cb_Outputs_ManualOverHeat_Value.Text;
			Monitor.Exit(this);
		}
		else
		{
			SetMaskValue(0x0002,0x0000,9);
		}
	}
}

/// <summary>
/// When checked, it sends bit 0x0004 on index 9 and writes 100&lt;&lt;8, which is 0x6400, into the
/// high byte of index 10. Heat uses the low byte of index 10 and cool uses the high byte.
/// </summary>
private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, System.EventArgs e)
{
	if(allowwrite)
	{
		if (Chb_Outputs_ManualOverCool.Checked==true)
		{
			SetMaskValue(0x0004,0x0004,9);
			Cb_Outputs_ManualOverCool_Value.Text="100";
			Monitor.Enter(this);
			ushort writevalue=(ushort)((Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)))<<8);
			SetMaskValue(0xFF00,writevalue,10);
			lastvalue=Cb_Outputs_ManualOverCool_Value.Text;
			Monitor.Exit(this);
		}
		else
		{
			SetMaskValue(0x0004,0x0000,9);
		}
	}
}

/// <summary>
/// Saves the text in the shared lastvalue so a rejected heat value restores it.
/// </summary>
private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
{
	lastvalue=Cb_Outputs_ManualOverHeat_Value.Text;
}

private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
{
	try{
		if(e.KeyCode==Keys.Return)
		{
			// Passes values above -0.1 up to 100. After rounding to the nearest whole number,
			// "-0.05" becomes 0 and "42.6" becomes 43, so the result is always 0 to 100 and fits
			// the low byte.
			if((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)<=100)^(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)<=-0.1))
			{
				Monitor.Enter(this);
				ushort writevalue=(ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
				// Only the low byte of index 10 is touched, so the cool value in the high byte
				// stays as it is.
				SetMaskValue(0x00FF,writevalue,10);
				lastvalue=Cb_Outputs_ManualOverHeat_Value.Text;
				Monitor.Exit(this);
			}
			else
			{
				MessageBox.Show("Only number (0 -> 100)","Only number (0 -> 100)",MessageBoxButtons.OK);
				Cb_Outputs_ManualOverHeat_Value.Text=lastvalue;
			}
		}
	}
	catch(System.Exception ex)
	{
		// Parse failures, such as empty or non-numeric text, restore the saved text.
		MessageBox.Show("Only number (0 -> 100)","Only number (0 -> 100)",MessageBoxButtons.OK);
		Cb_Outputs_ManualOverHeat_Value.Text=lastvalue;
	}
}
	}
}
