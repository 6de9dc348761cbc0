/*
 * Checks numbers typed into the controller-setting and temperature text boxes and writes them to
 * device registers through SetMaskValue, whose first argument masks the part of the 16-bit word
 * being changed. Most fields follow one pattern. An Enter handler saves the current text in the
 * shared lastvalue field. A KeyDown handler acts only on Return, and a Leave handler repeats the
 * same check and write when focus moves away. Accepted text becomes the new lastvalue, while text
 * that is out of range or fails to parse brings up a message box and puts lastvalue back. Values
 * are scaled to whole tenths or hundredths, then either fill the register under mask 65535 or sit
 * in one byte, shifted left 8 under mask 65280 or unshifted under mask 255, so two fields can
 * share one register.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
public partial class FormFCR010_fw_0102 : Form
{
		
		/// <summary>
		/// Enter on a valid entry stores tenths of a second in the high byte of register 43, and
		/// mask 65280 leaves the low byte as it is. Text that cannot be parsed throws inside the
		/// try, so it shows the same message as an out-of-range value and restores the previous
		/// text.
		/// </summary>
		void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				// Only the Return key triggers a write. Other keys pass through so typing goes on
				// as usual.
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0d)
					{
					
						// The lock on the form object is held across the conversion, the write and
						// the lastvalue update, and Monitor.Exit below releases it on the normal
						// path.
						Monitor.Enter(this);
									
						// Both locals hold 16-bit values: the scaled byte first, then the same
						// byte moved to the high half of the word.
						ushort superlong;
						UInt16 unssl;
					
						// The text is parsed with the current culture, so the decimal separator
						// follows the machine settings, as the "25,5" in the message suggests.
						// Scaling by 10 turns 25.5 into 255, the largest value that fits in one
						// byte.
						superlong = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10d);
						// This moves the byte into the upper half of the word, for example 12.3 ->
						// 123 -> 123 << 8 = 31488, so it lines up with mask 65280.
						unssl=(UInt16)(superlong << 8);
					
						// Example: an entry of 2 gives 20, which is shifted to 5120 (0x1400)
						// before this write.
						SetMaskValue(65280, unssl, 43);
					
						// The accepted text becomes the value restored after a later rejected
						// entry.
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						// The lock is released only after lastvalue has been updated.
						Monitor.Exit(this);
						
					}
					else
					{
						// This branch covers parsed numbers below 0 or above 25.5. The limit in
						// the message is written with a comma whatever the current culture is.
						DialogResult result;
						string messageBoxText = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						// MessageBox.Show is modal, so the old text comes back only after the
						// operator closes the box.
						result = MessageBox.Show(messageBoxText, caption, button);
						// This puts back the last accepted text, so the box never keeps a value
						// that was not written.
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						// Besides parse errors, any exception raised during the conversion or by
						// SetMaskValue ends here. Because lastvalue is set only after the write
						// returns, the restored text is always the last entry that was written.
						DialogResult result;
						string messageBoxText = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						// The rollback matches the out-of-range branch, so the box shows the same
						// result however the entry failed.
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Leaving the box writes the same value as Return does, so a value is applied even if the
		/// operator tabs away without pressing Enter.
		/// </summary>
		void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
		{
			// There is no key test here, so any loss of focus runs the check. Return followed by
			// tabbing away sends the same value again.
			try {
					// Both bounds are inclusive: 0 and 25.5 pass, 25.6 fails.
					if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0d)
					{
					
						Monitor.Enter(this);
									
						ushort superlong;
						UInt16 unssl;
					
						// Convert.ToUInt16 rounds to the nearest whole number, with ties going to
						// the even one, so 1.25 gives 12.5 and is stored as 12.
						superlong = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10d);
						unssl=(UInt16)(superlong << 8);
					
						SetMaskValue(65280, unssl, 43);
					
						// lastvalue is one field shared by every box in this file, so it holds
						// this box's text only until another box's Enter handler overwrites it.
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						// A text that fails to parse on Leave is replaced here as well, so the box
						// never keeps text that could not be converted.
						DialogResult result;
						string messageBoxText = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// This stores the text shown when the box gains focus, so a rejected entry can fall back
		/// to it.
		/// </summary>
		void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PBand.Text;
		}
		
		/// <summary>
		/// The P band is stored in tenths and fills the whole of register 26. The limit 6553.5
		/// times 10 is 65535, the largest UInt16.
		/// </summary>
		void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0d)
					{
					
						// The same form-wide lock is used as in the other handlers, so writes from
						// different boxes run one at a time on this object.
						Monitor.Enter(this);
					
						UInt16 pband;
					
						// For example 123.4 -> 1234. Convert.ToUInt16 rounds any further decimals
						// to the nearest whole number.
						pband =Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10d);
					
						// Mask 65535 replaces the whole word. The largest accepted entry, 6553.5,
						// becomes 65535, and 0 writes 0.
						SetMaskValue(65535, pband, 26);
					
						lastvalue = Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 6553,5)";
						string caption = "P band";
						MessageBoxButtons button = MessageBoxButtons.OK;
						// MessageBox.Show blocks until it is closed, and only then is the previous
						// text put back.
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_PBand.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 65535)";
						string caption = "P band";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// This runs the same check, scaling and write as the KeyDown handler above whenever the P
		/// band box loses focus.
		/// </summary>
		void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
		{
			try {
					if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0d)
					{
					
						Monitor.Enter(this);
					
						UInt16 pband;
					
						// Example: 12.5 -> 125, which is written to register 26 under the full
						// mask.
						pband =Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10d);
					
					
						SetMaskValue(65535,  pband, 26);
					
						lastvalue = Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 6553,5)";
						string caption = "P band";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_PBand.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 65535)";
						string caption = "P band";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}
		
		void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}
		
		void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535d & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0d)
					{
					
						Monitor.Enter(this);
					
						UInt16 iconst;
					
						// Convert.ToUInt16 rounds a fractional entry, for example 12.6 -> 13.
						iconst =Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					
						// Example: 300 is written as 300 (0x012C). An entry such as 70000 fails
						// the range check first, so Convert.ToUInt16 never sees it.
						SetMaskValue(65535, iconst, 27);
					
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 65535)";
						string caption = "I const";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 65535)";
						string caption = "I const";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// This is the focus-loss counterpart of the KeyDown handler above, with the same range and
		/// target register.
		/// </summary>
		void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
		{
			try {
					if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535d & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0d)
					{
					
						Monitor.Enter(this);
					
						UInt16 iconst;
					
						// Fractions round to the nearest whole number, with ties going to even, so
						// 12.5 is stored as 12.
						iconst =Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					
						SetMaskValue(65535, iconst, 27);
					
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 65535)";
						string caption = "I const";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 65535)";
						string caption = "I const";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}
		
		void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			// This value is put back if a later entry for the time schedule step is rejected.
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}
		
		/// <summary>
		/// The time schedule step takes the high byte of register 38. The temperature step handlers
		/// write the low byte of the same register through mask 255, so each field keeps the
		/// other's byte.
		/// </summary>
		void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0d)
					{
					
						// The lock is taken only after the range check has passed, so a rejected
						// entry never holds it.
						Monitor.Enter(this);
									
						ushort tmst;
						UInt16 unstmst;
					
						// Fractions round with ties to even: 10.5 becomes 10 and 11.5 becomes 12.
						tmst = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text));
						// For example 10 -> 10 << 8 = 2560, which lands under mask 65280.
						unstmst = (UInt16)(tmst << 8);
					
						SetMaskValue(65280, unstmst, 38);
					
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// This repeats the Return handler's check and high-byte write to register 38 when focus
		/// leaves the box.
		/// </summary>
		void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try {
					if(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0d)
					{
					
						Monitor.Enter(this);
									
						ushort tmst;
						UInt16 unstmst;
					
						tmst = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text));
						// The shift discards nothing for accepted values: 255 << 8 is 65280, which
						// still fits a UInt16.
						unstmst = (UInt16)(tmst << 8);
					
						// Mask 65280 lets this write change only the time schedule step byte.
						SetMaskValue(65280, unstmst, 38);
					
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		
		void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			// This stores the current edit return time text before the operator starts editing.
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
		
		/// <summary>
		/// Edit return time is a whole number kept in the high byte of register 41.
		/// </summary>
		void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try{
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0d)
					{
					
						Monitor.Enter(this);
									
						ushort retime;
						UInt16 unsretime;
					
						// Convert.ToUInt16 throws OverflowException for results below -0.5 or
						// above 65535.5, and that exception reaches the catch below.
						retime = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text));
						// Shifting by 8 places the value in the high byte, so 30 becomes 7680
						// (0x1E00).
						unsretime = (UInt16)(retime << 8);
					
						// Mask 65280 keeps the low byte of register 41 as it is.
						SetMaskValue(65280, unsretime, 41);
					
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		
		void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try {
					if(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0d)
					{
					
						Monitor.Enter(this);
									
						ushort retime;
						UInt16 unsretime;
					
						// Same conversion as the KeyDown path: whole numbers pass through, and
						// fractions round with ties to even.
						retime = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text));
						unsretime = (UInt16)(retime << 8);
					
						SetMaskValue(65280, unsretime, 41);
					
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		
		void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			// This saves the temperature step text for a rollback after a rejected entry.
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}
		
		/// <summary>
		/// The temperature step is stored in hundredths in the low byte of register 38. The limit
		/// 2.55 times 100 is 255.
		/// </summary>
		void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try{
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0d)
					{
					
						Monitor.Enter(this);
										
						ushort tmpsen;
						UInt16 unscorr;
					
						// For example 0.5 -> 50. Convert.ToUInt16 rounds entries with more than
						// two decimals.
						tmpsen = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100d);
						// No shift is needed, because the target is the low byte. For example,
						// 0.25 becomes 25.
						unscorr=tmpsen;		
						
						// Mask 255 touches only the low byte, which keeps the time schedule step
						// in the high byte of register 38.
						SetMaskValue(255, unscorr, 38);
					
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// The temperature step box writes on focus loss with the same limits and the same low-byte
		/// mask as on Return.
		/// </summary>
		void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try {
					if(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0d)
					{
					
						Monitor.Enter(this);
										
						ushort tmpsen;
						UInt16 unscorr;
					
						// Example: 2.55 * 100 gives 255, the top of the byte, and 0.1 gives 10.
						tmpsen = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100d);
						unscorr=tmpsen;		
						
						// Writing 255 or less under mask 255 leaves the time schedule step in the
						// high byte untouched.
						SetMaskValue(255, unscorr, 38);
					
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
	
	void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
		{
			// This stores the sensor correction text so a bad entry can be undone.
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		
		/// <summary>
		/// The sensor correction is stored in hundredths across the full 16 bits of register 36,
		/// and it can be negative.
		/// </summary>
		void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200d)
					{
					
						Monitor.Enter(this);
					
						long tmpsen;
					
						// For example -1.5 -> -150. The value is kept as a long so the sign
						// survives until SetMaskValue.
						tmpsen =Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100d);
					
						// Mask 65535 covers all of register 36, so no other field shares this
						// word.
						SetMaskValue(65535, tmpsen, 36);
					
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		
		void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
		{
			try {
					if(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200d)
					{
					
						Monitor.Enter(this);
					
						long tmpsen;
					
						// Convert.ToInt64 rounds to the nearest whole number with ties to even, so
						// 0.125 gives 12.5 and is stored as 12.
						tmpsen =Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100d);
					
					
						SetMaskValue(65535,  tmpsen, 36);
					
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
	
	void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
		{
			// This saves the follower count text for a rollback after a rejected entry.
			lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}
		
		/// <summary>
		/// The follower count goes into the high byte of register 28.
		/// </summary>
		void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0d)
					{
					
						// Here the lock is released in the finally block, so it is let go even
						// when the parse or SetMaskValue throws. The exception then goes on to the
						// outer catch.
						Monitor.Enter(this);
						try
						{
					
						UInt16 nslave;
					
						// This parses the text directly as an integer, so an entry with decimals
						// throws and takes the catch path. For example 3 -> 3 << 8 = 768.
						nslave =(UInt16)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					
						// Mask 65280 writes only the count byte and keeps the low byte of register
						// 28 as it was.
						SetMaskValue(65280, nslave, 28);
					
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Number of slave";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Number of slave";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
		
		void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
		{
			try {
					// The range check parses as a double, so 3.5 passes here and fails only at the
					// integer parse below, which leads to the catch.
					if(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0d)
					{
					
						Monitor.Enter(this);
						try
						{
					
						UInt16 nslave;
					
						// Convert.ToInt64 on text accepts only whole numbers such as 12, and 12 is
						// written as 3072 (0x0C00).
						nslave =(UInt16)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					
						SetMaskValue(65280, nslave, 28);
					
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						// The lock is freed before any message box from the outer catch is shown.
						Monitor.Exit(this);
						}
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Number of slave";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (0 -> 255)";
						string caption = "Number of slave";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
		
	
	
	    void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
	    {
			// This stores the set temperature correction text before it is edited.
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
		
		/// <summary>
		/// The limits for the set temperature correction come from valueminreltempcorr and
		/// valuemaxreltempcorr rather than from constants. The message is built from the same
		/// fields, so it always shows the current range.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return)
					if(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
					{
					
						// The form-wide lock guards the write to register 11 and the lastvalue
						// update.
						Monitor.Enter(this);
					
						long tempcorr;
					
						// The value is stored in hundredths in all 16 bits of register 11, for
						// example 2.25 -> 225.
						tempcorr =Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100d);
						SetMaskValue(65535, tempcorr, 11);
					
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// On focus loss the set temperature correction goes through the same check and write as on
		/// Return.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try {
					if(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
					{
					
						Monitor.Enter(this);
					
						long tempcorr;
					
						// Example: -0.75 becomes -75, and 1.5 becomes 150, before the full-word
						// write.
						tempcorr =Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100d);
						SetMaskValue(65535, tempcorr, 11);
					
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
						
					}
					else
					{
						DialogResult result;
						string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						// MessageBox.Show is modal, so the previous correction text returns only
						// after the box is closed.
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
			} catch (Exception i2)
			{
						DialogResult result;
						string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons button = MessageBoxButtons.OK;
						result = MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
	
		/// <summary>
		/// This stores the text on focus so the day heating temperature can be restored after a
		/// rejected entry.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}
	}
}
