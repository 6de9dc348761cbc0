/*
 * Reads controller settings from the device into the form's controls, refreshes whichever tab the
 * user selects, sends relay bit masks from the output buttons and writes temperature values typed
 * into text boxes. regulatorsett registers a block of communication variables, updates the status
 * item through the driver, and then decodes packed bit flags and byte fields into radio buttons,
 * check boxes and text. Each editable temperature box follows one pattern. Enter stores the
 * current text in the shared lastvalue field. Return, or leaving the box, parses and range-checks
 * the text, scales it by 100 and writes it, and any rejection restores lastvalue. The tab handlers
 * hold allowwrite false while a refresh runs.
 */
using System;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare;
using System.IO.Ports;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_F03A_fw_0201 : Form
    {
		/// <summary>
		/// Fills the regulator settings tab from two blocks of variables, read through
		/// m100Variables after each CreateAndRegisterVariables100 call and mDriver.UpdateItem.
		/// Every value is read with the overridden selection, absolute scaling and deadband
		/// filtering bypassed. Flag words set radio buttons and check boxes bit by bit, and packed
		/// words split a 16-bit value into a low byte and a high byte shown as separate fields.
		/// </summary>
		private void regulatorsett()
        {
			long i;

			CreateAndRegisterVariables100(0x19,0x4);
			// The status item is updated through the driver after registering and before any value
			// is read, and the same happens for the second block.
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes returnValues;
			
			// i holds the first word of the block, starting at 0x19, and is reused for every later
			// read in this method.
			i = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			// Only the quality of this first read is tested. A bad quality shows a message and
			// returns before any control on the tab has changed.
			if ((returnValues.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}
			// Bits of the first word: 0x01 chooses residential over hotel presence mode, 0x02
			// absolute over relative temperature correction, 0x10 valve exercise on or off, 0x20
			// valve polarity, 0x40 reset of temperature correction and 0x80 regulation type.
			if ((i & 0x01) > 0)
			{
				RbPmResidential.Checked=true;			
			}
			else
			{
				Rb_ControllerSettings_PresenceMode_Hotel.Checked=true;
			}
		
			if ((i & 0x02) > 0)
			{
				Rb_ControllerSettings_TempCorr_Absolute.Checked=true;			
			}
			else
			{
				RbTcRelative.Checked=true;
			}


			if ((i & 0x0010) > 0)
			{
				Rb_ControllerSettings_ValveExcercise_ON.Checked=true;			
			}
			else
			{
				RbValveExcerciseOff.Checked=true;
			}

			if ((i & 0x0020) > 0)
			{
				Chb_ControllerSettings_Valvepolarity_NO.Checked=true;
			}
		
			if ((i & 0x0040) > 0)
			{
				Rb_ControllerSettings_ResetTempCorrection_Enable.Checked=true;			
			}
			else
			{
				ResetTempCorrectionDisable.Checked=true;
			}
		
			if ((i & 0x0080) > 0)
			{
				Chb_ControllerSettings_RegulationType_PI.Checked=true;			
			}
			else
			{
				RegulationTypePI.Checked=true;
			}
		
			i = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			// The raw value is in tenths and is shown with one decimal, so a raw 25 gives 2.5,
			// formatted with the current culture's decimal separator.
			double number = (Convert.ToDouble (i))/10;
			Tb_ControllerSettings_Pband.Text = String.Format ("{0:F1}", number);

			i = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			// The integral constant is shown as the raw integer without scaling.
			Tb_ControllerSettings_Iconst.Text = String.Format ("{0:F0}", i);
		
			i = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			// In the fourth word, bit 16 selects heat only, bit 32 cool only and bit 128 external
			// versus internal regulation temperature, each picking one of a pair of check boxes.
			if ((i & 16) > 0)
			{
				Chb_ControllerSettings_HeatOnly_Enable.Checked=true;			
			}
			else
			{
				Chb_ControllerSettings_HeatOnly_Disable.Checked=true;			
			}

			if ((i & 32) > 0)
			{
				Chb_ControllerSettings_CoolOnly_Enable.Checked=true;
			}
			else
			{
				Chb_ControllerSettings_CoolOnly_Disable.Checked=true;
			}

			if ((i & 128) >0)
			{
				Chb_ControllerSettings_regulationtemp_External.Checked=true;
			}
			else 
			{
				Chb_ControllerSettings_regulationtemp_Internal.Checked=true;	
			}

			
			// The second block starts at 0x24, and its values are read at indexes 0, 2, 4, 5, 6
			// and 7 of m100Variables.
			CreateAndRegisterVariables100(0x24,0x8);
			mDriver.UpdateItem(mStatusItem);
			ushort HoSetback;
			i = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			// Casting to short reinterprets the low 16 bits as signed, so a raw 65486 (0xFFCE)
			// becomes -50 and is shown as -0.50 after dividing by 100.
			short k=(short)i;
			double numbertemp = (Convert.ToDouble (k))/100;
			Tb_ControllerSettings_TempSensCorr.Text = String.Format ("{0:F2}", numbertemp);

			// This word holds two fields: the low byte is the temperature step in hundredths and
			// the high byte is the time schedule step as a whole number. For raw 0x0A32, the low
			// byte 0x32 = 50 gives 0.50 and the high byte 0x0A gives 10.
			i = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			ushort k2=(ushort)i;
			// HoSetback holds each byte of the same word in turn, first the low one and then the
			// high one.
			HoSetback=(ushort)(k2 & 0x00FF);
			double numbertemp2=(Convert.ToDouble (HoSetback))/100;
			Tb_ControllerSettings_TempStep.Text = String.Format ("{0:F2}", numbertemp2);
			
			ushort k3=(ushort)i;
			// Masking with 0xFF00 and shifting right by 8 moves the high byte down to the range 0
			// to 255.
			HoSetback=(ushort)((k3 & 0xFF00)>>8);
			double number3=(Convert.ToDouble (HoSetback));
			Tb_ControllerSettings_TimeSchedStep.Text = String.Format ("{0:F0}", number3);
		
			// The checkboxes are cleared first so that a bit which is now clear is shown
			// unchecked.
			i = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			Chb_ControllerSettings_Showmode_Temp.Checked=false;
			Chb_ControllerSettings_Showmode_OutTemp.Checked=false;
			Chb_ControllerSettings_Showmode_Time.Checked=false;
			Chb_ControllerSettings_Showmode_Rh.Checked=false;
			// Bits 1, 2, 4 and 8 map to the Temp, OutTemp, Time and Rh check boxes, and any
			// combination of them may be set.
			if ((i & 1) > 0)
			{
				Chb_ControllerSettings_Showmode_Temp.Checked=true;
			}

			if ((i & 2) > 0)
			{
				Chb_ControllerSettings_Showmode_OutTemp.Checked=true;
			}
			
			if ((i & 4) > 0)
			{
				Chb_ControllerSettings_Showmode_Time.Checked=true;
			}	
			
			if ((i & 8) > 0)
			{
				Chb_ControllerSettings_Showmode_Rh.Checked=true;
			}
			
			i = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
            // The low byte is the show time and the high byte is the edit return time taken as a
            // whole number. Raw 0x1E32 gives a low byte of 50, shown as 5.0, and a high byte of
            // 30, shown as 30.
            ushort j7=(ushort)i;
            ushort j5=(ushort)(j7 & 0x00FF);
            // The low byte is divided by ten and formatted with one decimal.
            double number5=(Convert.ToDouble (j5))/10;
            Tb_ControllerSettings_Showtime.Text = String.Format ("{0:F1}", number5);
            ushort j6=(ushort)i;
			// The high byte is shown unscaled, in the range 0 to 255.
			number5=(Convert.ToDouble ((j6 & 0xFF00)>>8));
			Tb_ControllerSettings_EditReturnTime.Text = String.Format ("{0:F0}", number5);
		
			i = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
			// Only the low byte selects the quick edit mode: 0 shows None and 1 shows Presence,
			// and any other value leaves the combo box text as it was.
			if ((i & 0x0ff)==0x0)
			{
                Cb_ControllerSettings_QuickEditMode.Text="None";
			}
			if ((i & 0x0ff)== 0x1)
            {
                Cb_ControllerSettings_QuickEditMode.Text= "Presence";
            }
			
			i = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Overridden,out returnValues,(ValueTransformation.ScalingAbsolute)|(ValueTransformation.BypassDeadbandFiltering));
            // Both bytes of this word are in tenths. Raw 0x3214 gives a low byte of 20, shown as
            // 2.0 for the long push time, and a high byte of 50, shown as 5.0 for the super long
            // push time.
            ushort j9=(ushort)i;
            ushort j8=(ushort)(j9 & 0x00FF);
            number5=(Convert.ToDouble (j8))/10;
            Tb_ControllerSettings_TbLongPushTime.Text = String.Format ("{0:F1}", number5);

            ushort j10=(ushort)i;
			number5=(Convert.ToDouble ((j10 & 0xFF00)>>8))/10;
			Tb_ControllerSettings_SuperLongPushTime.Text = String.Format ("{0:F1}", number5);
			
        }
        /// <summary>
        /// Refreshes the tab that has just been selected: index 0 runs presencemode, allowedmodes
        /// and setmodes in that order, 1 runs allowedoperationsmodes, 2 runs regulatorsett, 3
        /// temperature, 4 inputss, 5 outputs and 6 serialport. allowwrite is false during the
        /// refresh and is set true at the end, also after regulatorsett returns early on a bad
        /// read.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                outputs();
            }
            if (tabControl1.SelectedIndex == 0)
            {
				presencemode();
                allowedmodes();
                setmodes();
            }

            if (tabControl1.SelectedIndex == 2)
            {
                regulatorsett();
            }
			if (tabControl1.SelectedIndex == 6)
			{
				serialport();
			}
            if (tabControl1.SelectedIndex == 4)
            {
                inputss();
            }
            if (tabControl1.SelectedIndex == 1)
            {
                allowedoperationsmodes();
            }

            allowwrite = true;
        }
        /// <summary>
        /// Refreshes one page of the inner tab control, index 0 through allowedmodes and index 1
        /// through setmodes, clearing allowwrite only around that call. Any other index leaves
        /// allowwrite untouched.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Each output button passes one distinct bit to SetRelayValue. Heat is 0x0001, and the
        /// other buttons use the next bits up.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0001);
        }
        private void btoutcool_Click(object sender, EventArgs e)
        {
            // Cool uses the second bit, 0x0002.
            SetRelayValue(0x0002);
        }
        private void btoutfan1_Click(object sender, EventArgs e)
        {
            // The three fan buttons use 0x0004, 0x0008 and 0x0010 in order.
            SetRelayValue(0x0004);
        }
        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0008);
        }
        private void btoutfan3_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0010);
        }
		/// <summary>
		/// Stores the text on entry so that a rejected edit can be put back. lastvalue is one field
		/// shared by every temperature box, so it holds the text of whichever box was entered most
		/// recently.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        { 
			lastvalue=Tb_Temperature_SetTempCorrection.Text;
        }
        /// <summary>
        /// Acts only on the Return key. Accepted text is multiplied by 100 into a 16-bit value and
        /// written with SetValue to 11, so "-1.5" becomes -150.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
				// The text must lie between valueminreltempcorr and valuemaxreltempcorr inclusive.
				// Both limits are parsed on every check, and the single & evaluates both
				// comparisons.
				if((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<=(Convert.ToDouble(valuemaxreltempcorr)))&
					(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)>=(Convert.ToDouble(valueminreltempcorr))))
				{
					// The scaling and the write run under the lock on the form object, which is
					// released in finally even if the conversion throws.
					System.Threading.Monitor.Enter(this);
					try
					{
					double number = Convert.ToDouble (Tb_Temperature_SetTempCorrection.Text);
					// Convert.ToInt16 rounds to the nearest integer and throws OverflowException
					// for results outside -32768 to 32767, that is, beyond about ±327.67. The
					// catch below turns that into the range message.
					shortvalue = Convert.ToInt16 (number * 100);   
					SetValue (shortvalue, 11);
					// lastvalue is updated only after the write, so a later rejection reverts to
					// the last accepted text.
					lastvalue=Tb_Temperature_SetTempCorrection.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}

				}
				else
				{
					string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					// Out of range: the message shows both limits, and the box reverts to the text
					// saved on Enter or after the last accepted write.
					Tb_Temperature_SetTempCorrection.Text=lastvalue;	
				}
					
			}
            }
            catch (Exception ex)

            {
				// Any exception, such as a FormatException from empty text or text that is not a
				// number in the current culture, gets the same range message and reverts the box.
				string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetTempCorrection.Text=lastvalue;
			}
        }

		/// <summary>
		/// Runs the same range check, scaling and write to 11 whenever focus leaves the box, so a
		/// value accepted with Return is written again on leaving.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= (Convert.ToDouble(valuemaxreltempcorr))) &
					(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= (Convert.ToDouble(valueminreltempcorr))))
				{
					System.Threading.Monitor.Enter(this);
					double number = Convert.ToDouble (Tb_Temperature_SetTempCorrection.Text);
					shortvalue = Convert.ToInt16 (number * 100);   
					SetValue (shortvalue, 11);
					lastvalue=Tb_Temperature_SetTempCorrection.Text;
					System.Threading.Monitor.Exit(this);

				}
				else
				{
					string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetTempCorrection.Text=lastvalue;	
				}
            }
            catch (Exception ex)

            {
				string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetTempCorrection.Text=lastvalue;
			}
        }

        /// <summary>
        /// Day heating temperature: on Return, the text is parsed, range-checked, scaled by 100 and
        /// written with SetMaskValue under mask 0xFFFF to 0x0E.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR accepts values above -200.00 and up to 199.99. For 25 it is true ^
                    // false, so the value is written. For -200 it is true ^ true and for 250 false
                    // ^ false, so both are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00))
                    {
                        // The lock on the form is held around the conversion, the write and the
                        // update of lastvalue.
                        System.Threading.Monitor.Enter(this);
                        double value = Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text);
                        // Convert.ToInt64 rounds to the nearest integer, so 21.5 becomes 2150 and
                        // -5 becomes -500. The long is passed to SetMaskValue unchanged.
                        long longvalue = Convert.ToInt64(value * 100);
                        SetMaskValue(0xFFFF, longvalue, 0x0E);
						lastvalue=Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
					else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						// A rejected value puts back the text saved in lastvalue and sends
						// nothing.
						Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
					}
                }
            }
            catch (Exception ex)
            {

                    // Text that does not parse in the current culture, including an empty box,
                    // throws and ends here, and the box reverts to lastvalue.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
            }

        }
        /// <summary>
        /// Leaving the day heating box runs the same XOR range test and writes to 0x0E without
        /// needing Return.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00))
                {

                    System.Threading.Monitor.Enter(this);
                    double value = Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text);
                    long longvalue = Convert.ToInt64(value * 100);
                    SetMaskValue(0xFFFF, longvalue, 0x0E);
					lastvalue=Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
				else
				{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
				}
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
            }
        }
        /// <summary>
        /// Saves this box's text so the next rejected edit can restore it.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
			lastvalue=Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Night heating temperature, with the same range and scaling as the day heating box but
		/// written to 0x0F.
		/// </summary>
		private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        double value = Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text);
                        long longvalue = Convert.ToInt64(value * 100);
                        // A typed 18 is sent as 1800.
                        SetMaskValue(0xFFFF, longvalue, 0x0F);
						lastvalue=Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
						else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
					}
                }
            }
            catch (Exception ex)
            {

                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
            }

        }
        /// <summary>
        /// Leaving the night heating box repeats the check and writes to 0x0F.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    double value = Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text);
                    long longvalue = Convert.ToInt64(value * 100);
                    SetMaskValue(0xFFFF, longvalue, 0x0F);
					lastvalue=Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
				else
				{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
				}
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
            }
        }
        /// <summary>
        /// Saves the night heating text for restoring after a rejected edit.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
			lastvalue=Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Depression heating temperature, written to 0x10 with the same XOR range test. For
		/// example, 16.25 becomes 1625.
		/// </summary>
		private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        double value = Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text);
                        long longvalue = Convert.ToInt64(value * 100);
                        SetMaskValue(0xFFFF, longvalue, 0x10);
						lastvalue=Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
						else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
					}
                }
            }
            catch (Exception ex)
            {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
            }

        }
        /// <summary>
        /// Leaving the depression heating box repeats the check and writes to 0x10.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    double value = Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text);
                    long longvalue = Convert.ToInt64(value * 100);
                    SetMaskValue(0xFFFF, longvalue, 0x10);
					lastvalue=Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
				else
				{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
				}
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text for restoring after a rejected edit.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
			lastvalue=Tb_Temperature_SetDepressionHeatingTemp.Text;
		}
		/// <summary>
		/// Day cooling temperature, written to 0x11 with the same range and scaling. For example,
		/// 24 becomes 2400.
		/// </summary>
		private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        double value = Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text);
                        long longvalue = Convert.ToInt64(value * 100);
                        SetMaskValue(0xFFFF, longvalue, 0x11);
						lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
						else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
					}
                }
            }
            catch (Exception ex)
            {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
            }
        }
        /// <summary>
        /// Leaving the day cooling box repeats the check and writes to 0x11.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    double value = Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text);
                    long longvalue = Convert.ToInt64(value * 100);
                    SetMaskValue(0xFFFF, longvalue, 0x11);
					lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
				else
				{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
				}
            }
            
            catch (Exception ex)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
            }
        }
		/// <summary>
		/// Saves the day cooling text for restoring after a rejected edit.
		/// </summary>
		private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
			lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
        }	
		/// <summary>
		/// Night cooling temperature, written to 0x12. A typed -0.5 passes the XOR test and becomes
		/// -50.
		/// </summary>
		private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        double value = Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text);
                        long longvalue = Convert.ToInt64(value * 100);
                        SetMaskValue(0xFFFF, longvalue, 0x12);
						lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
                       System.Threading.Monitor.Exit(this);
                    }
						else
					{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
					}
                }
            }
            catch (Exception ex)
            {

                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
					Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
            }
        }
		/// <summary>
		/// Leaving the night cooling box repeats the check and writes to 0x12.
		/// </summary>
		private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    double value = Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text);
                    long longvalue = Convert.ToInt64(value * 100);
                    SetMaskValue(0xFFFF, longvalue, 0x12);
					lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
				}
				else
				{
						string messageBoxText = "Only number (-199,99 -> +199,99)";
	                    string caption = "Only number (-199,99 -> +199,99)";
		                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
						result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
						Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
				}
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
				Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
            }
        }
        /// <summary>
        /// Saves the night cooling text for restoring after a rejected edit.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
			lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
        }
    }
}
