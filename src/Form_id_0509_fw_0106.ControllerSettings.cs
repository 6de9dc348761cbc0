/*
 * Event handlers for the controller-settings text boxes, plus one temperature-correction box, turn
 * typed text into scaled integers and pass them to SetMaskValue with a bit mask and a fixed third
 * argument. Most boxes have an Enter handler that saves the box's current text in the shared
 * lastvalue field. KeyDown on Return and Leave then parse the text, run a range check, scale by 1,
 * 10 or 100, and place the result in the low byte, the high byte or the full 16 bits. An accepted
 * write runs under a Monitor lock on the form and then makes the new text the lastvalue. A failed
 * check or any exception shows a message box and puts lastvalue back into the box.
 */
namespace Caldelio {
    using System;
    using System.Windows.Forms;
    
    
    public partial class Form_id_0509_fw_0106 : System.Windows.Forms.Form {
        /// <summary>
        /// Acts only when the key is Return; other keys fall through with no effect. Text from 0 to
        /// 25.5 is multiplied by 10 and written to the low byte. For example, "2.5" becomes 25
        /// (0x0019) under mask 0x00FF. Anything else, including text that is not a number, shows
        /// the range message and restores lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e) {
            try {
				if (e.KeyCode == Keys.Return) {
					if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) 
								& (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0))
					{
						// The lock is taken on the form instance, so this write is serialised with
						// any other code that locks on the same form.
						System.Threading.Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest whole number, with ties going to
						// the even one. So 0.25 × 10 = 2.5 becomes 2, and the top of the range,
						// 25.5 × 10 = 255, still fits in one byte.
						ushort value = (ushort) Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)) * 10);
						// Mask 0x00FF selects the low byte. The super long push time handlers use
						// the same third argument, 43, with mask 0xFF00 and a value shifted into
						// the high byte.
						SetMaskValue(0x00FF, value, 43);
						// lastvalue changes only after SetMaskValue returns, so a later rejected
						// entry falls back to this accepted text.
						lastvalue = Tb_ControllerSettings_LongPushTime.Text;
						
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// A number outside 0 to 25.5 lands here: nothing is written, and the box
						// reverts to the text it had on entry or after the last accepted write.
						string message = "Only number (0 -> 25,5)";
						string title = "Long push time";
						
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
					}
					
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 25,5)";
				string title = "Long push time";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}
        /// <summary>
        /// Same check, scaling and write as the Return handler, but it needs no key. It runs
        /// whenever focus leaves the box, so text typed without pressing Return is still checked
        /// and written.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) 
							& (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0))
				{
					System.Threading.Monitor.Enter(this);
					// Same rounding as on Return: "1.26" gives 12.6, which rounds to 13.
					ushort value = (ushort) Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)) * 10);
					SetMaskValue(0x00FF, value, 43);

					lastvalue = Tb_ControllerSettings_LongPushTime.Text;
					
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string title = "Long push time";
					
	                MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 25,5)";
				string title = "Long push time";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}
        /// <summary>
        /// Stores the text shown when the box gains focus, so a rejected edit can restore it.
        /// lastvalue is one field shared by every box and holds whatever the most recently entered
        /// box saved.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}
        /// <summary>
        /// On Return, text from 0 to 25.5 is multiplied by 10, rounded and shifted into the high
        /// byte under mask 0xFF00. The third argument, 43, is the same one the long push time uses
        /// for the low byte.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) 
								& (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
					{
						System.Threading.Monitor.Enter(this);
						// Example: "3.7" becomes 37, and 37 << 8 = 0x2500 = 9472. The largest
						// accepted value, 25.5, gives 255 << 8 = 65280, which still fits the
						// ushort cast.
						ushort value = (ushort)((Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) * 10)) << 8);
						// Mask 0xFF00 pairs with the 0x00FF mask used for the long push time under
						// the same argument 43.
						SetMaskValue(0xFF00, value, 43);
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 25,5)";
						string title = "Super long push time";
						
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 25,5)";
				string title = "Super long push time";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}
        /// <summary>
        /// Focus-loss version of the super long push time write, with the same range, scaling,
        /// shift and fallback to lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) 
							& (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
				{
					System.Threading.Monitor.Enter(this);
					// Scaling and shift match the Return handler: "0.5" gives 5 << 8 = 1280.
					ushort value = (ushort)((Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) * 10)) << 8);
					SetMaskValue(0xFF00, value, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;

					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string title = "Super long push time";
					
	                MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 25,5)";
				string title = "Super long push time";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}
        /// <summary>
        /// Saves the P band text on entry for use as the fallback value.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_PBand.Text;
		}
        /// <summary>
        /// On Return, text from 0 to 6553.5 is multiplied by 10 and written as a full 16-bit value
        /// under mask 0xFFFF with third argument 26. The upper limit is set so that 6553.5 × 10 =
        /// 65535, the largest 16-bit value.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0))
					{
						System.Threading.Monitor.Enter(this);
						// The value stays a long, with no ushort cast; the range check has already
						// kept it between 0 and 65535. Example: "12.3" gives 123.
						long value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) * 10);
						SetMaskValue(0xFFFF, value, 26);
						lastvalue = Tb_ControllerSettings_PBand.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 6553,5)";
						string title = "P band";
						
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_PBand.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 6553,5)";
				string title = "P band";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}
        /// <summary>
        /// Focus-loss version of the P band write, with the same range, ×10 scaling and mask.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0))
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) * 10);
					SetMaskValue(0xFFFF, value, 26);
					lastvalue = Tb_ControllerSettings_PBand.Text;
					
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 6553,5)";
					string title = "P band";
					
	                MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_PBand.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 6553,5)";
				string title = "P band";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}
        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
		}
        /// <summary>
        /// On Return, text from 0 to 65535 is written unscaled as a full 16-bit value under mask
        /// 0xFFFF with third argument 27.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0))
					{
						System.Threading.Monitor.Enter(this);
						// There is no multiplier, so any fraction is rounded away: "10.5" gives 10
						// and "11.5" gives 12, because ties go to the even number.
						long value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
						SetMaskValue(0xFFFF, value, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 65535)";
						string title = "I const";
						
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 65535)";
				string title = "I const";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0))
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
					SetMaskValue(0xFFFF, value, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 65535)";
					string title = "I const";
					
	                MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 65535)";
				string title = "I const";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}
        /// <summary>
        /// Saves the time sched. step text on entry for use as the fallback value.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e) {
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
		}
        /// <summary>
        /// On Return, a number from 0 to 255 is rounded, shifted into the high byte under mask
        /// 0xFF00 and written with third argument 38. The temperature step handlers use the low
        /// byte under that same argument.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) 
								& (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0)) 
					{
						System.Threading.Monitor.Enter(this);
						// Example: "200" gives 200 << 8 = 0xC800 = 51200. A fractional entry such
						// as "7.5" rounds to 8 and becomes 0x0800.
						ushort value = (ushort) (Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
						SetMaskValue(0xFF00, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 255)";
						string title = "Time sched. step";
						
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
                string message = "Only number (0 -> 255)";
				string title = "Time sched. step";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
        /// <summary>
        /// Focus-loss version of the time sched. step write, with the same range, shift and mask.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) 
							& (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0)) 
				{
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort) (Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
					SetMaskValue(0xFF00, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string title = "Time sched. step";
					
	                MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 255)";
				string title = "Time sched. step";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
        /// <summary>
        /// Saves the edit return time text on entry for use as the fallback value.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
        /// <summary>
        /// On Return, the number passes the check below and is then rounded and shifted into the
        /// high byte under mask 0xFF00, with third argument 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) 
								^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0))
					{
						System.Threading.Monitor.Enter(this);
						// Example: "30" gives 30 << 8 = 0x1E00 = 7680.
						ushort value = (ushort) (Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
						SetMaskValue(0xFF00, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
					    string message = "Only number (0 -> 255)";
						string title = "Edit return time";
						
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
					
				}
			}
			catch (System.Exception e1)
			{
                string message = "Only number (0 -> 255)";
				string title = "Edit return time";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
        /// <summary>
        /// Focus-loss version of the edit return time write, with the same check, shift and mask.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) 
							^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort) (Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
					SetMaskValue(0xFF00, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string title = "Edit return time";

	                MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
                string message = "Only number (0 -> 255)";
				string title = "Edit return time";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
        /// <summary>
        /// Saves the temperature step text on entry for use as the fallback value.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}
        /// <summary>
        /// On Return, text from 0 to 2.55 is multiplied by 100 and written to the low byte under
        /// mask 0x00FF with third argument 38. This pairs with the time sched. step in the high
        /// byte of the same argument. The limit is set so that 2.55 × 100 = 255 fits one byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) 
								& (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0))
					{
						System.Threading.Monitor.Enter(this);
						// The double product can land just below a whole number, as it does for
						// 2.55. Because Convert.ToInt64 rounds instead of truncating, 2.55 still
						// becomes 255, and "1.25" becomes 125.
						ushort value = (ushort) Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) * 100);
						SetMaskValue(0x00FF, value, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
					    string message = "Only number (0 -> 2,55)";
						string title = "Only number (0 -> 2,55)";
						
						MessageBoxButtons buttons = MessageBoxButtons.OK;
                		DialogResult result;
                		result = MessageBox.Show(message, title, buttons);
                		Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 2,55)";
				string title = "Only number (0 -> 2,55)";
				
				MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
        /// <summary>
        /// Focus-loss version of the temperature step write, with the same range, ×100 scaling and
        /// low-byte mask.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) 
							& (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0))
				{
					System.Threading.Monitor.Enter(this);
					ushort value = (ushort) Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) * 100);
					SetMaskValue(0x00FF, value, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 2,55)";
					string title = "Only number (0 -> 2,55)";
					
					MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 2,55)";
				string title = "Only number (0 -> 2,55)";
				
				MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
        /// <summary>
        /// Saves the sensor correction text on entry for use as the fallback value.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
        /// <summary>
        /// On Return, the number passes the check below and is then multiplied by 100 and written
        /// under mask 0xFFFF with third argument 36. Unlike the other boxes, this value can be
        /// negative.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) 
								^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200)) 
					{
						System.Threading.Monitor.Enter(this);
						// The result is a signed long passed as is. For example, "-1.5" gives -150
						// and "12.34" gives 1234.
						long value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100);
						SetMaskValue(0xFFFF, value, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						 string message = "Only number (-199,99 -> +199,99)";
						string title = "Only number (-199,99 -> +199,99)";
						
						MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
        /// <summary>
        /// Focus-loss version of the sensor correction write, with the same ×100 scaling and full
        /// mask.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) 
							^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200)) 
				{
					System.Threading.Monitor.Enter(this);
					long value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100);
					SetMaskValue(0xFFFF, value, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					
					MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
        /// <summary>
        /// Saves the number-of-slave text on entry for use as the fallback value.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}
        /// <summary>
        /// On Return, an integer from 0 to 255 is shifted into the high byte under mask 0xFF00 with
        /// third argument 28. Example: "4" gives 0x0400 = 1024.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255)
								& (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
					{
						System.Threading.Monitor.Enter(this);
						// The try/finally releases the form lock even when the conversion or
						// SetMaskValue throws. The exception then goes on to the outer catch,
						// which shows the message.
						try
						{
						// Here the text goes straight to Convert.ToInt64 without parsing as a
						// double first. So "3.5" passes the double range check but throws
						// FormatException at this point, and the box reverts to lastvalue.
						ushort value = (ushort) (Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
						SetMaskValue(0xFF00, value, 28);
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						// Always runs after a successful Monitor.Enter, whether or not the block
						// above threw.
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0 -> 255)";
						string title = "Number of slave";
						
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, title, buttons);
		                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 255)";
				string title = "Number of slave";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
        /// <summary>
        /// Focus-loss version of the number-of-slave write, with the same integer-only parsing and
        /// lock release in finally.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e) {
            try
			{
				if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) 
							& (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					// A decimal entry throws at this point, as in the Return handler, and ends in
					// the outer catch.
					ushort value = (ushort) (Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					SetMaskValue(0xFF00, value, 28);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string title = "Number of slave";
					
	                MessageBoxButtons buttons = MessageBoxButtons.OK;
	                DialogResult result;
	                result = MessageBox.Show(message, title, buttons);
	                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
				}
			}
			catch (System.Exception e1)
			{
				string message = "Only number (0 -> 255)";
				string title = "Number of slave";
				
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
        /// <summary>
        /// Saves the temperature correction text on entry for use as the fallback value.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
        /// <summary>
        /// On Return, the limits come from valueminreltempcorr and valuemaxreltempcorr, converted
        /// again on every key press, so they follow any change to those fields. An accepted value
        /// is multiplied by 100 and written under mask 0xFFFF with third argument 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e) {
            try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR acts as a range test when the minimum is not above the maximum. With
					// min -5 and max 5: 2 gives true^false (accepted), 7 gives false^false
					// (rejected), and -6 gives true^true (rejected).
					if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) 
								^ (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
					{
						System.Threading.Monitor.Enter(this);
						// Signed, scaled by 100: "-2.5" gives -250 and "3.15" gives 315.
						long value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
						SetMaskValue(0xFFFF, value, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// The message is built from the same limit fields the check uses, so it
						// shows the range that was actually applied.
						string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string title = "Value out of range";
						
						MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (System.Exception e1)
			{
				// Also reached if either limit field cannot be converted to a double, since those
				// conversions run inside the same try.
				string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string title = "Value out of range";
				
				MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
    }
}
