/*
 * Handles editing of controller setting text boxes, turning typed values into integers that
 * SetMaskValue writes to numbered registers, each with a bit mask. Every setting follows the same
 * path: Enter saves the box's current text in the shared lastvalue field. KeyDown on Return and
 * Leave both check the text against the setting's range, then scale it, shift it and mask it, and
 * write it under a lock on the form. Text that is out of range or cannot be parsed shows a message
 * box and puts back the saved text. Because lastvalue is a single field for all boxes, a box's
 * Enter must run before its KeyDown or Leave for the restore to use that box's own text.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
public partial class Form_id_F020_fw_0113: Form
{

//SuperLongPushTime
	private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			// The range check parses the text twice. Because & does not short-circuit, both
			// comparisons run every time. Either parse can throw before the lock is taken, so a
			// parse failure never holds the monitor.
			if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)<=25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)>=0)
			{
			// The lock covers both the register write and the lastvalue update, so code that also
			// locks this form sees the two happen together. The finally releases the lock even
			// when SetMaskValue throws; the exception then reaches the outer catch.
			Monitor.Enter(this);
			try{
			// The value is stored in tenths and moved into the upper byte. For example, 12.3
			// becomes 123, then 123<<8 = 31488 (0x7B00). The top of the range, 25.5, gives 255<<8
			// = 0xFF00, so the ushort cast never truncates an accepted value.
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_SuperLongPushTime.Text))*10)<<8);//long
			// The mask 0xFF00 matches the shift by 8 above: only the upper byte of register 43 is
			// addressed.
			SetMaskValue(0xFF00,valmodbus,43);
			// lastvalue moves to the new text only after SetMaskValue returns. A later rejected
			// entry therefore falls back to the last value that was actually written.
			lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 25,5)";
			String caption="Super long push time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			// Putting back lastvalue throws away the rejected text, so the box shows the previous
			// accepted or entered value again.
			Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
			}
			}
		}
		catch(Exception)
		{
			// This catch handles parse failures and anything thrown by SetMaskValue. It shows the
			// same message and restores the text, so lastvalue is left unchanged.
			String message="Only number (0 -> 25,5)";
			String caption="Super long push time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;


		}	
	
	}
	/// <summary>
	/// Leave repeats the KeyDown validation and write without any key check. A value confirmed with
	/// Return is sent a second time when focus moves away. After a rejection, the restored text is
	/// validated and written again on leaving.
	/// </summary>
	private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender,EventArgs e)
	{
		try
		{
			if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)<=25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_SuperLongPushTime.Text))*10)<<8);//long
			SetMaskValue(0xFF00,valmodbus,43);
			lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 25,5)";
			String caption="Super long push time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 25,5)";
			String caption="Super long push time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
		}

	}

	//PBand
	private void Tb_ControllerSettings_PBand_Enter(object sender,EventArgs e)
	{
		// This snapshots the text on entry so a rejected edit can be undone. The snapshot is
		// overwritten whenever another box is entered or a value is accepted.
		lastvalue=Tb_ControllerSettings_PBand.Text;
	}
	private void Tb_ControllerSettings_PBand_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			// The upper limit of 6553.5 is 65535 tenths, the largest value a 16-bit register can
			// hold.
			if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)<=6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			// The text is scaled to tenths without any shift. For example, 12.5 becomes 125, and
			// 6553.5 becomes 65535. The full-word mask 0xFFFF addresses all 16 bits of register
			// 26.
			long valmodbus=Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_PBand.Text))*10);
			SetMaskValue(0xFFFF,valmodbus,26);
			lastvalue=Tb_ControllerSettings_PBand.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 6553,5)";
			String caption="P band";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_PBand.Text=lastvalue;
			}
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 65535)";
			String caption="P band";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_PBand.Text=lastvalue;
		}	

	}

	/// <summary>
	/// Same validation, scaling and write as the KeyDown handler above, run when focus leaves the P
	/// band box.
	/// </summary>
	private void Tb_ControllerSettings_PBand_Leave(object sender,EventArgs e)
	{
		try
		{
			if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)<=6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			long valmodbus=Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_PBand.Text))*10);
			SetMaskValue(0xFFFF,valmodbus,26);
			lastvalue=Tb_ControllerSettings_PBand.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 6553,5)";
			String caption="P band";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_PBand.Text=lastvalue;
			}
		
		
		}
		catch(Exception)
		{
			String message="Only number (0 -> 65535)";
			String caption="P band";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_PBand.Text=lastvalue;

		}	

	}

	//Iconst
	private void Tb_ControllerSettings_Iconst_Enter(object sender,EventArgs e)
	{
		lastvalue=Tb_ControllerSettings_Iconst.Text;
	}
	private void Tb_ControllerSettings_Iconst_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)<=65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			// Convert.ToInt64(double) rounds to the nearest integer, with ties going to the even
			// one. So 10.6 is written as 11, 2.5 as 2, and 3.5 as 4.
			long valmodbus=Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
			// The whole of register 27 is written.
			SetMaskValue(0xFFFF,valmodbus,27);
			lastvalue=Tb_ControllerSettings_Iconst.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 65535)";
			String caption="I const";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_Iconst.Text=lastvalue;
			}
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 65535)";
			String caption="I const";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_Iconst.Text=lastvalue;
			

		}	

	}

	private void Tb_ControllerSettings_Iconst_Leave(object sender,EventArgs e)
	{
		try
		{
			if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)<=65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			long valmodbus=Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
			SetMaskValue(0xFFFF,valmodbus,27);
			lastvalue=Tb_ControllerSettings_Iconst.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 65535)";
			String caption="I const";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_Iconst.Text=lastvalue;
		
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 65535)";
			String caption="I const";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_Iconst.Text=lastvalue;

		}	

	}

	//Time sched. step
	private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender,EventArgs e)
	{
		lastvalue=Tb_ControllerSettings_TimeSchedStep.Text;
	}
	private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			// The range is 0..255 because the value must fit in one byte.
			if(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)<=255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			// The value is rounded to a whole number and placed in the upper byte. For example, 7
			// becomes 7<<8 = 1792 (0x0700).
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_TimeSchedStep.Text)))<<8);//long
			// Register 38 is shared. This setting uses its upper byte through mask 0xFF00, and
			// temperature step uses its lower byte through 0x00FF.
			SetMaskValue(0xFF00,valmodbus,38);
			lastvalue=Tb_ControllerSettings_TimeSchedStep.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 255)";
			String caption="Time sched. step";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TimeSchedStep.Text=lastvalue;
			
		
			}
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 255)";
			String caption="Time sched. step";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TimeSchedStep.Text=lastvalue;
		}	

	}

	/// <summary>
	/// Same byte write to the upper half of register 38 as the KeyDown handler, run on leaving the
	/// box.
	/// </summary>
	private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender,EventArgs e)
	{
		try
		{
			if(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)<=255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_TimeSchedStep.Text)))<<8);//long
			SetMaskValue(0xFF00,valmodbus,38);
			lastvalue=Tb_ControllerSettings_TimeSchedStep.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 255)";
			String caption="Time sched. step";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TimeSchedStep.Text=lastvalue;
			
		
			}
			
		}
		catch(Exception)
		{
			String message="Only number (0 -> 255)";
			String caption="Time sched. step";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TimeSchedStep.Text=lastvalue;
		}	

	}

	//Edit return time
	private void Tb_ControllerSettings_EditReturnTime_Enter(object sender,EventArgs e)
	{
		lastvalue=Tb_ControllerSettings_EditReturnTime.Text;
	}
	private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			// The XOR is true only when exactly one side is true. The accepted values are
			// therefore greater than 0 and at most 255. For 0 or any negative number both sides
			// are true, so the input is rejected. For 300 both sides are false, so it is also
			// rejected. For 100 only the first side holds, so it is accepted.
			if(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)<=255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)<=0)
			{
			Monitor.Enter(this);
			try{
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_EditReturnTime.Text)))<<8);//long
			// The rounded value goes into the upper byte of register 41. For example, 30 becomes
			// 0x1E00.
			SetMaskValue(0xFF00,valmodbus,41);
			lastvalue=Tb_ControllerSettings_EditReturnTime.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 255)";
			String caption="Edit return time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_EditReturnTime.Text=lastvalue;

			}
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 255)";
			String caption="Edit return time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_EditReturnTime.Text=lastvalue;
		}	

	}

	
	private void Tb_ControllerSettings_EditReturnTime_Leave(object sender,EventArgs e)
	{
		try
		{
			// Uses the same XOR range as KeyDown: only values above 0 and up to 255 reach the
			// write.
			if(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)<=255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)<=0)
			{
			Monitor.Enter(this);
			try{
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_EditReturnTime.Text)))<<8);//long
			SetMaskValue(0xFF00,valmodbus,41);
			lastvalue=Tb_ControllerSettings_EditReturnTime.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 255)";
			String caption="Edit return time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_EditReturnTime.Text=lastvalue;

			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 255)";
			String caption="Edit return time";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_EditReturnTime.Text=lastvalue;
		}	

	}

	//Temperature step
	private void Tb_ControllerSettings_TemperatureStep_Enter(object sender,EventArgs e)
	{
		lastvalue=Tb_ControllerSettings_TemperatureStep.Text;
	}
	private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			// The range is 0..2.55 because the value is kept in hundredths within one byte.
			if(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)<=2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			// The value is scaled to hundredths and left unshifted, so it lands in the lower byte.
			// For example, 0.5 becomes 50 (0x32), and 2.55 becomes 255 (0xFF).
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_TemperatureStep.Text))*100));//long
			// The mask 0x00FF writes only the lower byte of register 38. The upper byte belongs to
			// the time schedule step.
			SetMaskValue(0x00FF,valmodbus,38);
			lastvalue=Tb_ControllerSettings_TemperatureStep.Text;
			} finally { Monitor.Exit(this); }

			}
			else
			{
			String message="Only number (0 -> 2,55)";
			String caption="Only number (0 -> 2,55)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TemperatureStep.Text=lastvalue;
			
		
			}
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 2,55)";
			String caption="Only number (0 -> 2,55)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TemperatureStep.Text=lastvalue;
			
		}	

	}

	
	private void Tb_ControllerSettings_TemperatureStep_Leave(object sender,EventArgs e)
	{
		try
		{
			// Same check and lower-byte write of register 38 as the KeyDown handler, run on
			// leaving the box.
			if(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)<=2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			ushort valmodbus=(ushort)(Convert.ToInt64(Convert.ToDouble((Tb_ControllerSettings_TemperatureStep.Text))*100));//long
			SetMaskValue(0x00FF,valmodbus,38);
			lastvalue=Tb_ControllerSettings_TemperatureStep.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 2,55)";
			String caption="Only number (0 -> 2,55)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TemperatureStep.Text=lastvalue;
		
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 2,55)";
			String caption="Only number (0 -> 2,55)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TemperatureStep.Text=lastvalue;
		}	

	}
	//Temp. sensor correction


	private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender,EventArgs e)
	{
		lastvalue=Tb_ControllerSettings_TempSensorCorr.Text;
	}
	private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			// The XOR accepts values above -200 and up to 199.99. At -200 or below both sides are
			// true, and above 199.99 both are false, so either case is rejected. For example, -150
			// is accepted, and -200 shows the message.
			if(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=-200)
			{
			Monitor.Enter(this);
			try{
			// The value is scaled to hundredths and can be negative. For example, -12.34 becomes
			// -1234 and 199.99 becomes 19999. It is passed as a long, with no cast to ushort here.
			long valmodbus=Convert.ToInt64((Convert.ToDouble((Tb_ControllerSettings_TempSensorCorr.Text))*100));//long
			// The full-word mask addresses all of register 36.
			SetMaskValue(0xFFFF,valmodbus,36);
			lastvalue=Tb_ControllerSettings_TempSensorCorr.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (-199,99 -> +199,99)";
			String caption="Only number (-199,99 -> +199,99)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TempSensorCorr.Text=lastvalue;
			}
			}
		}
		catch(Exception)
		{
			String message="Only number (-199,99 -> +199,99)";
			String caption="Only number (-199,99 -> +199,99)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TempSensorCorr.Text=lastvalue;

		}	

	}

	
	private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender,EventArgs e)
	{
		try
		{
			// Same XOR range and signed write to register 36 as the KeyDown handler, run on
			// leaving the box.
			if(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=-200)
			{
			Monitor.Enter(this);
			try{
			long valmodbus=Convert.ToInt64((Convert.ToDouble((Tb_ControllerSettings_TempSensorCorr.Text))*100));//long
			SetMaskValue(0xFFFF,valmodbus,36);
			lastvalue=Tb_ControllerSettings_TempSensorCorr.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (-199,99 -> +199,99)";
			String caption="Only number (-199,99 -> +199,99)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TempSensorCorr.Text=lastvalue;
			}
		}
		catch(Exception)
		{
			String message="Only number (-199,99 -> +199,99)";
			String caption="Only number (-199,99 -> +199,99)";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_TempSensorCorr.Text=lastvalue;
		}	

	}

	
	//Number of slave
	private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender,EventArgs e)
	{
		lastvalue=Tb_ControllerSettings_NumberOfSlave.Text;
	}
	private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			// The range check parses the text as a double, but the write below parses it again as
			// an integer.
			if(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)<=255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			// Convert.ToInt64(string) accepts only integer text. A value such as 12.5 passes the
			// range check but throws here, inside the lock. The finally then releases the lock,
			// and the catch shows the message and restores lastvalue. An accepted example: 12
			// becomes 12<<8 = 3072 (0x0C00).
			ushort valmodbus=(ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)<<8);
			// The upper byte of register 28 is written.
			SetMaskValue(0xFF00,valmodbus,28);
			lastvalue=Tb_ControllerSettings_NumberOfSlave.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (0 -> 255)";
			String caption="Number of slave";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_NumberOfSlave.Text=lastvalue;
		
		
			}
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 255)";
			String caption="Number of slave";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_NumberOfSlave.Text=lastvalue;
		}	

	}

	
	private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender,EventArgs e)
	{
		try
		{
			// Same integer-only parse and upper-byte write to register 28 as the KeyDown handler,
			// run on leaving the box.
			if(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)<=255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)>=0)
			{
			Monitor.Enter(this);
			try{
			ushort valmodbus=(ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)<<8);
			SetMaskValue(0xFF00,valmodbus,28);
			lastvalue=Tb_ControllerSettings_NumberOfSlave.Text;
			} finally { Monitor.Exit(this); }
			
			}
			else
			{
			String message="Only number (0 -> 255)";
			String caption="Number of slave";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_NumberOfSlave.Text=lastvalue;
		
		
			}
		}
		catch(Exception)
		{
			String message="Only number (0 -> 255)";
			String caption="Number of slave";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_ControllerSettings_NumberOfSlave.Text=lastvalue;
		}	

	}
//Set temperature temperature correction

void Tb_Temperature_SetTempCorrection_Enter(object sender,EventArgs e)
	{
		// Saves the correction text on entry, like the controller settings boxes.
		lastvalue=Tb_Temperature_SetTempCorrection.Text;
	}
	void Tb_Temperature_SetTempCorrection_KeyDown(object sender,KeyEventArgs e)
	{
		try{
			if (e.KeyCode == Keys.Return) 
			{
			if(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<=Convert.ToDouble( valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<Convert.ToDouble(valueminreltempcorr))
			{
			Monitor.Enter(this);
			try{
			// The value is stored in hundredths in register 11. For example, 1.25 becomes 125, and
			// -0.5 becomes -50.
			long valmodbus=Convert.ToInt64((Convert.ToDouble((Tb_Temperature_SetTempCorrection.Text))*100));//long
			SetMaskValue(0xFFFF,valmodbus,11);
			lastvalue=Tb_Temperature_SetTempCorrection.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			// The message is built from the same two fields, so it always shows the limits in
			// force at that moment.
			String message="Only number (" + valueminreltempcorr +" ->" + valuemaxreltempcorr +")";
			String caption="Value out of range";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_Temperature_SetTempCorrection.Text=lastvalue;
			}
			}
		}
		catch(Exception)
		{
			String message="Only number (" + valueminreltempcorr +" ->" + valuemaxreltempcorr +")";
			String caption="Value out of range";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_Temperature_SetTempCorrection.Text=lastvalue;

		}	

	}

	
	private void Tb_Temperature_SetTempCorrection_Leave(object sender,EventArgs e)
	{
		try
		{
			// Same field-based range check and write to register 11 as the KeyDown handler, run on
			// leaving the box.
			if(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<=Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<Convert.ToDouble(valueminreltempcorr))
			{
			Monitor.Enter(this);
			try{
			long valmodbus=Convert.ToInt64((Convert.ToDouble((Tb_Temperature_SetTempCorrection.Text))*100));//long
			SetMaskValue(0xFFFF,valmodbus,11);
			lastvalue=Tb_Temperature_SetTempCorrection.Text;
			} finally { Monitor.Exit(this); }
			}
			else
			{
			String message="Only number (" + valueminreltempcorr +" ->" + valuemaxreltempcorr +")";
			String caption="Value out of range";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_Temperature_SetTempCorrection.Text=lastvalue;
			}
		}
		catch(Exception)
		{
			String message="Only number (" + valueminreltempcorr +" ->" + valuemaxreltempcorr +")";
			String caption="Value out of range";
			MessageBoxButtons buttons=MessageBoxButtons.OK;
			DialogResult result;

			result = MessageBox.Show(message,caption,buttons);
			Tb_Temperature_SetTempCorrection.Text=lastvalue;

		}	

	}
//Set temperature day heating
void Tb_Temperature_SetDayHeatingTemp_Enter(object sender,EventArgs e)
	{
		// Only the snapshot on entry is made here; the text is saved in lastvalue for a later
		// restore.
		lastvalue=Tb_Temperature_SetDayHeatingTemp.Text;
	}

}
}
