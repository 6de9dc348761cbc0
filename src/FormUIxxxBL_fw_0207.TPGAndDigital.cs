/*
 * Handles the form's input events for the TPG timing fields, backlight settings, digital output
 * relay options, CO2 correction and device clock synchronization. Each accepted entry becomes a
 * write through SetValue, SetMaskValue, SetValueFromControl or SetRelayValue. The TPG text boxes
 * share one pattern. Enter stores the box's text in the shared lastvalue field. Leave, or a Return
 * key press, parses and range-checks the text, then either writes it or shows a message and puts
 * lastvalue back. Backlight text boxes also store lastvalue on Enter but hand their parsing to
 * SetValueFromControl. Combo box handlers write only while allowwrite is true, and TimeSynchronize
 * pauses ReadingTimer while it sends four packed clock values in a fixed order.
 */
namespace Caldelio
{
  using System;
  using System.Windows.Forms;
  using System.Threading;

  using ESG.RcWare.SCADA.Runtime.Shared;
  using ESG.RcWare.SCADA.Runtime.Shared.Data;
  using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
  using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
  using ESG.RcWare.SCADA.Runtime;
  
  public partial class FormUIxxxBL_fw_0207 : Form
  {
    /// <summary>
    /// Validates the TPG maximum time when focus leaves the box and, if accepted, writes it scaled
    /// by 100 to target 47 under a lock on the form.
    /// </summary>
    private void TbTPGMaxTime_Leave(object sender, System.EventArgs e)
	{
        try
        {
            if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655)
                    ^
                    (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                )
            {
                Monitor.Enter(this);
                // Convert.ToInt64 rounds the scaled double to the nearest integer. For example,
                // 12.34 becomes 1234 and 655 becomes 65500.
                SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text)*100), 47);
                lastvalue = Tb_TPG_MinTime.Text;
                Monitor.Exit(this);
            }
            else
            {
                System.String message = "Only number (0 -> 655)";
                System.String caption = "Only number (0 -> 655)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show
                    (message, caption, buttons);

                // Puts back the text saved by the Enter handler, so a rejected entry leaves the
                // box as it was.
                Tb_TPG_MaxTime.Text = lastvalue;

            }
            
        }
        catch (System.Exception)
        {
            // Reached when the text does not parse as a number, for example an empty box. It shows
            // the same message and restores the text as an out-of-range value does.
            System.String message = "Only number (0 -> 655)";
            System.String caption = "Only number (0 -> 655)";
            System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show
                (message, caption, buttons);

            Tb_TPG_MaxTime.Text = lastvalue;
        }
}

    /// <summary>
    /// Saves the text on entry so the Leave and KeyDown handlers can restore it after a rejected
    /// value. One lastvalue field serves every box, so it holds whatever the most recently entered
    /// box contained.
    /// </summary>
    private void TbTPGMaxTime_Enter(object sender, System.EventArgs e)
	{
		lastvalue = Tb_TPG_MaxTime.Text;
	}
    
    /// <summary>
    /// Only the Return key triggers the check and write. Any other key returns without effect. The
    /// same check and write run again in the Leave handler when focus moves on.
    /// </summary>
    private void TbTPGTimeStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same XOR test as for the maximum time: only values above 0 up to 2.55 pass.
                if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55)
                    ^
                    (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0)
                    )
                {
                    Monitor.Enter(this);
                    UInt16 value16;
                    // The value is scaled by 100 and shifted into the high byte. For example, 1.5
                    // gives 150 and then 0x9600. The double 2.55 * 100 is 254.99999999999997,
                    // which Convert.ToInt64 rounds to 255, giving 0xFF00. The 0xff00 mask passed
                    // with it covers exactly that high byte.
                    value16 = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100)) << 8);
                    SetMaskValue(0xff00, value16, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.String message = "Only number (0 -> 2,55)";
                    System.String caption = "Only number (0 -> 2,55)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show
                        (message, caption, buttons);

                    Tb_TPG_TimeStep.Text = lastvalue;
                }            
            }
        }
        catch (System.Exception)
        {
            System.String message = "Only number (0 -> 2,55)";
            System.String caption = "Only number (0 -> 2,55)";
            System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show
                (message, caption, buttons);

            Tb_TPG_TimeStep.Text = lastvalue;
        }
}

    /// <summary>
    /// Leave counterpart of the Return handler above, with the same test, scaling and masked write
    /// to 59.
    /// </summary>
    private void TbTPGTimeStep_Leave(object sender, System.EventArgs e)
	{
        try
        {
            if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55)
                    ^
                    (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0)
                )
            {
                Monitor.Enter(this);
                UInt16 value16;
                value16 = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100)) << 8);
                SetMaskValue(0xff00, value16, 59);
                lastvalue = Tb_TPG_TimeStep.Text;
                Monitor.Exit(this);
            }
            else
            {
                System.String message = "Only number (0 -> 2,55)";
                System.String caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show
                    (message, caption, buttons);

                Tb_TPG_TimeStep.Text = lastvalue;
            }
            
        }
        catch (System.Exception)
        {
            System.String message = "Only number (0 -> 2,55)";
            System.String caption = "Only number (0 -> 2,55)";
            System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show
                (message, caption, buttons);

            Tb_TPG_TimeStep.Text = lastvalue;
        }
}

    private void TbTPGTimeStep_Enter(object sender, System.EventArgs e)
	{
		lastvalue = Tb_TPG_TimeStep.Text;
	}
    
    /// <summary>
    /// Validates the decimal places when focus leaves. Unlike the XOR checks, this range is
    /// inclusive, so 0 is accepted.
    /// </summary>
    private void TbTPGTimeDecPlaces_Leave(object sender, System.EventArgs e)
	{
        try
        {
            // Both bounds, 0 and 2, are checked here. Text that does not parse throws and is
            // handled by the catch below.
            if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
            {
                Monitor.Enter(this);
                Int16 value16;
                // Fractions inside the range are rounded by Convert.ToInt64 to the nearest even
                // integer at a tie. So 1.5 becomes 2, 0.5 becomes 0 and 1.2 becomes 1.
                value16 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                // Only the low byte of register 55 is written, through the 0x00ff mask.
                // TPG_Step_Minutes writes the high byte of the same register through a mask.
                SetMaskValue(0x00ff, value16, 55);
                lastvalue = Tb_TPG_TimeDecPlaces.Text;
                Monitor.Exit(this);
            }
            else
            {
                System.String message = "Only number (0 -> 2)";
                System.String caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show
                    (message, caption, buttons);

                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }
        catch (System.Exception)
        {
            System.String message = "Only number (0 -> 2)";
            System.String caption = "Only number (0 -> 2)";
            System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show
                (message, caption, buttons);

            Tb_TPG_TimeDecPlaces.Text = lastvalue;
        }
}

    /// <summary>
    /// Return-key counterpart of the Leave handler above, with the same inclusive 0 to 2 test and
    /// the same low-byte write.
    /// </summary>
    private void TbTPGTimeDecPlaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
        try
        {
            if (e.KeyCode == Keys.Return)
            {
            if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
            {
                Monitor.Enter(this);
                Int16 value16;
                value16 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                SetMaskValue(0x00ff, value16, 55);
                lastvalue = Tb_TPG_TimeDecPlaces.Text;
                Monitor.Exit(this);
            }
            else
            {
                System.String message = "Only number (0 -> 2)";
                System.String caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show
                    (message, caption, buttons);

                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }

            }
        }
        catch (System.Exception)
        {
            System.String message = "Only number (0 -> 2)";
            System.String caption = "Only number (0 -> 2)";
            System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show
                (message, caption, buttons);

            Tb_TPG_TimeDecPlaces.Text = lastvalue;

        }
}

    private void TbTPGTimeDecPlaces_Enter(object sender, System.EventArgs e)
	{
		lastvalue = Tb_TPG_TimeDecPlaces.Text;
	}
    
    private void TPG_Step_Minutes_Enter(object sender, System.EventArgs e)
	{
		lastvalue = TPG_Step_Minutes.Text;
	}
    
    /// <summary>
    /// Step minutes go into the high byte of 55, which shares that value with the decimal places in
    /// the low byte. The XOR test admits values above 0 up to 255.
    /// </summary>
    private void TPG_Step_Minutes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                    if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255)
                    ^
                    (Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                    )
                {
                    Monitor.Enter(this);
                    UInt16 value16;
                    // Fractions are rounded before the shift. For example, 200 gives 0xC800 and
                    // 12.6 becomes 13, giving 0x0D00.
                    value16 = (UInt16)((Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text))) << 8);
                    SetMaskValue(0xff00, value16, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.String message = "Only number (0 -> 255)";
                    System.String caption = "Only number (0 -> 255)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show
                        (message, caption, buttons);

                    TPG_Step_Minutes.Text = lastvalue;
                }               
            }
        }
        catch (System.Exception)
        {
            System.String message = "Only number (0 -> 255)";
            System.String caption = "Only number (0 -> 255)";
            System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show
                (message, caption, buttons);

            TPG_Step_Minutes.Text = lastvalue;
        }
}

    /// <summary>
    /// Leave counterpart of the Return handler above, with the same test and the same high-byte
    /// write.
    /// </summary>
    private void TPG_Step_Minutes_Leave(object sender, System.EventArgs e)
	{
        try
        {
            if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255)
                    ^
                    (Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                )
            {
                Monitor.Enter(this);
                UInt16 value16;
                value16 = (UInt16)((Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text))) << 8);
                SetMaskValue(0xff00, value16, 55);
                lastvalue = TPG_Step_Minutes.Text;
                Monitor.Exit(this);
            }
            else
            {
                System.String message = "Only number (0 -> 255)";
                System.String caption = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show
                    (message, caption, buttons);

                TPG_Step_Minutes.Text = lastvalue;
            }
        }
        catch (System.Exception)
        {
            System.String message = "Only number (0 -> 255)";
            System.String caption = "Only number (0 -> 255)";
            System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show
                (message, caption, buttons);

            TPG_Step_Minutes.Text = lastvalue;
        }
}

    private void BtTimeSchedule_Click(object sender, System.EventArgs e)
	{
        TimeSchedule();
	}

    /// <summary>
    /// Bit 0 of 208 follows the selection. Index 0 clears it and index 1 sets it, while any other
    /// index, including -1 when nothing is selected, writes nothing.
    /// </summary>
    private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, System.EventArgs e)
	{
    if (allowwrite == true)
        {
            if (Cb_Backlight_Mode.SelectedIndex == 0)
            {
                SetMaskValue(0x0001, 0x0000, 208);
            }
            if (Cb_Backlight_Mode.SelectedIndex == 1)
            {
                SetMaskValue(0x0001, 0x0001, 208);
            }
        }
    }
    
    /// <summary>
    /// Bit 1 of 208 is cleared only for index 0. Every other index, including -1, sets it.
    /// </summary>
    private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, System.EventArgs e)
	{
        if (allowwrite == true)
        {
            if (Cb_Backlight_LCD.SelectedIndex == 0)
            {
                SetMaskValue(0x0002, 0x0000, 208);
            }
            else
            {
                SetMaskValue(0x0002, 0x0002, 208); 
            }
        }    
	}
    
    /// <summary>
    /// Bit 2 of 208 is cleared for index 0 and set for every other index.
    /// </summary>
    private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, System.EventArgs e)
	{
   if (allowwrite == true)
        {
            if (Cb_Backlight_Knob.SelectedIndex == 0)
            {
                SetMaskValue(0x0004, 0x0000, 208);
            }
            else
            {
                SetMaskValue(0x0004, 0x0004, 208); 
            }
        } 
    }
    
    /// <summary>
    /// The backlight Enter handlers, like the TPG ones, save the current text in lastvalue before
    /// editing starts.
    /// </summary>
    private void Tb_Backlight_LCDIntensityHight_Enter(object sender, System.EventArgs e)
	{
		lastvalue = Tb_Backlight_LCDIntensityHight.Text;
	}
	
		private void Tb_Backlight_LCDIntensityLow_Enter(object sender, System.EventArgs e)
	{
		lastvalue = Tb_Backlight_LCDIntensityLow.Text;
	}
	
	    private void Tb_Backlight_LCDAfterglow_Enter(object sender, System.EventArgs e)
	{
        lastvalue = Tb_Backlight_LCDAfterglow.Text;
    }
    
    private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, System.EventArgs e)
	{
        lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
    }
    
    private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, System.EventArgs e)
	{
        lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
    }
    
    private void Tb_Backlight_KNOBAfterglow_Enter(object sender, System.EventArgs e)
	{
        lastvalue = Tb_Backlight_KNOBAfterglow.Text;
    }
    
    /// <summary>
    /// LCD high and low intensity share target 210: high intensity is sent with "LSB", low
    /// intensity with "MSB", and both with 0 and 100 as the last arguments.
    /// </summary>
    private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
        }
    }

    private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Two writes run in order: bit 9 of latchenable is first cleared and then set. The bit
    /// therefore passes through 0 before it ends at 1.
    /// </summary>
    private void Bt_Digital_DI2Clear_Click_1(object sender, System.EventArgs e)
	{
		SetMaskValue(0x0200, 0x0000, latchenable);
		SetMaskValue(0x0200, 0x0200, latchenable);
    }
    
    private void BTRelay1_Click_1(object sender, System.EventArgs e)
	{
        SetRelayValue(1);
    }
    
    private void BtRelay2_Click_1(object sender, System.EventArgs e)
	{
		SetRelayValue(2);
    }

        /// <summary>
        /// Rebuilds the relay settings from all five digital combo boxes and writes them under a
        /// lock on the form. Bits 8 to 15 of longvalue3 hold the wait time. Bits 0 and 1 of
        /// longvalue3 hold the DO1 and DO2 offline states. Bits 8 and 9 of longvalue2 enable the
        /// DO1 and DO2 offline actions. In longvalue4, bits 0 and 1 enable the start actions and
        /// bits 8 and 9 hold the start states.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (allowwrite == true)
        {

            Monitor.Enter(this);
            try
            {
                // The high byte is cleared before the wait time is OR-ed in. For example, a wait
                // time of 5 puts 0x0500 there. A non-numeric wait time throws at the next line
                // after this clear, so nothing is written and the catch runs.
                longvalue3 &= ~(0xFF00);
                longvalue3 |= ((Convert.ToInt64(Cb_Digital_WaitTime.Text)) << 8);
                // "None" clears only the enable bit and leaves the state bit as it was. Text that
                // matches none of the three choices leaves both bits unchanged.
                if (Cb_Digital_DO1_OfflineAction.Text == "None")
                {
                    longvalue2 &= ~(0x0100);
                    longvalue2 |= 0;

                }

                // With wait time 5, DO1 "Relay On" and DO2 "Relay Off", longvalue3 ends as 0x0501
                // and longvalue2 has bits 0x0300 set.
                if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                {
                    longvalue2 &= ~(0x0100);
                    longvalue2 |= 0x0100;
                    longvalue3 &= ~(0x0001);
                    longvalue3 |= 0x0001;
                }
                
                if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                {
                    longvalue2 &= ~(0x0100);
                    longvalue2 |= 0x0100;
                    longvalue3 &= ~(0x0001);
                    longvalue3 |= 0;

                }

                if (Cb_Digital_DO2_OfflineAction.Text == "None")
                {
                    longvalue2 &= ~(0x0200);
                    longvalue2 |= 0;

                }

                if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                {
                    longvalue2 &= ~(0x0200);
                    longvalue2 |= 0x0200;
                    longvalue3 &= ~(0x0002);
                    longvalue3 |= 0x0002;
                }
                
                if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                {
                    longvalue2 &= ~(0x0200);
                    longvalue2 |= 0x0200;
                    longvalue3 &= ~(0x0002);
                    longvalue3 |= 0;
                }

                // The start actions use the same scheme in longvalue4. "Relay Off" sets the enable
                // bit and clears the state bit, for example bit 0 set and bit 8 cleared for DO1.
                if (Cb_Digital_DO1_StartAction.Text == "None")
                {
                    longvalue4 &= ~(0x0001);
                    longvalue4 |= 0;

                }

                if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                {
                    longvalue4 &= ~(0x0001);
                    longvalue4 |= 0x0001;
                    longvalue4 &= ~(0x0100);
                    longvalue4 |= 0x0100;
                }

                if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                {
                    longvalue4 &= ~(0x0001);
                    longvalue4 |= 0x0001;
                    longvalue4 &= ~(0x0100);
                    longvalue4 |= 0;
                }

                if (Cb_Digital_DO2_StartAction.Text == "None")
                {
                    longvalue4 &= ~(0x0002);
                    longvalue4 |= 0;

                }

                if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                {
                    longvalue4 &= ~(0x0002);
                    longvalue4 |= 0x0002;
                    longvalue4 &= ~(0x0200);
                    longvalue4 |= 0x0200;
                }

                if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                {
                    longvalue4 &= ~(0x0002);
                    longvalue4 |= 0x0002;
                    longvalue4 &= ~(0x0200);
                    longvalue4 |= 0;
                }

                // longvalue3 and longvalue4 are written whole; of longvalue2 only the offline enable
                // bits, to latchstate.
                SetValue(longvalue3, relaystate);
                SetValue(longvalue4, relaystart);
                SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
            }
            catch (System.Exception)
            {
                // Reached mainly when the wait time text is not a whole number. The fields may
                // already have been partly changed in memory, but none of the three writes has
                // run.
                System.String message = "Only numbers";
                System.String caption = "Only numbers";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show
                    (message, caption, buttons);

            }
            // The Exit sits after the try/catch, so it runs after the writes and also after the
            // error message.
            Monitor.Exit(this);
        }
    }
    
    /// <summary>
    /// Runs the same full rebuild as the offline action handler, so a change in either combo box
    /// sends all three values again.
    /// </summary>
    private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
	{

        if (allowwrite == true)
        {

            Monitor.Enter(this);
            try
            {
                longvalue3 &= ~(0xFF00);
                longvalue3 |= ((Convert.ToInt64(Cb_Digital_WaitTime.Text)) << 8);
                if (Cb_Digital_DO1_OfflineAction.Text == "None")
                {
                    longvalue2 &= ~(0x0100);
                    longvalue2 |= 0;

                }

                if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                {
                    longvalue2 &= ~(0x0100);
                    longvalue2 |= 0x0100;
                    longvalue3 &= ~(0x0001);
                    longvalue3 |= 0x0001;
                }
                
                if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                {
                    longvalue2 &= ~(0x0100);
                    longvalue2 |= 0x0100;
                    longvalue3 &= ~(0x0001);
                    longvalue3 |= 0;

                }

                if (Cb_Digital_DO2_OfflineAction.Text == "None")
                {
                    longvalue2 &= ~(0x0200);
                    longvalue2 |= 0;

                }

                if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                {
                    longvalue2 &= ~(0x0200);
                    longvalue2 |= 0x0200;
                    longvalue3 &= ~(0x0002);
                    longvalue3 |= 0x0002;
                }
                
                if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                {
                    longvalue2 &= ~(0x0200);
                    longvalue2 |= 0x0200;
                    longvalue3 &= ~(0x0002);
                    longvalue3 |= 0;
                }

                if (Cb_Digital_DO1_StartAction.Text == "None")
                {
                    longvalue4 &= ~(0x0001);
                    longvalue4 |= 0;

                }

                if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                {
                    longvalue4 &= ~(0x0001);
                    longvalue4 |= 0x0001;
                    longvalue4 &= ~(0x0100);
                    longvalue4 |= 0x0100;
                }

                if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                {
                    longvalue4 &= ~(0x0001);
                    longvalue4 |= 0x0001;
                    longvalue4 &= ~(0x0100);
                    longvalue4 |= 0;
                }

                if (Cb_Digital_DO2_StartAction.Text == "None")
                {
                    longvalue4 &= ~(0x0002);
                    longvalue4 |= 0;

                }

                if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                {
                    longvalue4 &= ~(0x0002);
                    longvalue4 |= 0x0002;
                    longvalue4 &= ~(0x0200);
                    longvalue4 |= 0x0200;
                }

                if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                {
                    longvalue4 &= ~(0x0002);
                    longvalue4 |= 0x0002;
                    longvalue4 &= ~(0x0200);
                    longvalue4 |= 0;
                }

                SetValue(longvalue3, relaystate);
                SetValue(longvalue4, relaystart);
                SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
            }
            catch (System.Exception)
            {
                System.String message = "Only numbers";
                System.String caption = "Only numbers";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show
                    (message, caption, buttons);

            }
            Monitor.Exit(this);
        }
    }
    
    /// <summary>
    /// Bit 3 of 208 is cleared for index 0 and set for any other index. Bits 0 to 3 of 208 are thus
    /// each owned by one backlight combo box.
    /// </summary>
    private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, System.EventArgs e)
	{
   if (allowwrite == true)
        {
            if (Cb_Backlight_Afterglow.SelectedIndex == 0)
            {
                SetMaskValue(0x0008, 0x0000, 208);
            }
            else
            {
                SetMaskValue(0x0008, 0x0008, 208); 
            }
        } 
    }

    private void BtSynchronize_Click(object sender, System.EventArgs e)
    {
        TimeSynchronize();
    }
    
    /// <summary>
    /// Computes a CO2 correction as the calibration value minus the current reading and hands it to
    /// the correction box's Leave handler.
    /// </summary>
    private void Bt_CO2_Corr_calc_Click(object sender, System.EventArgs e)
    {
        // The reading is taken through mStatus after registering 199 and updating mStatusItem.
        // This happens before the calibration text is checked, so it runs even when the input is
        // then rejected.
        CreateAndRegisterVariables(199);
        mDriver.UpdateItem(mStatusItem);
        longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes);
        double conc, calib;
        double corr;
        conc = Convert.ToDouble(longvalue);
        // double.TryParse uses the current culture. On failure the method returns before the
        // correction box is changed.
        if (!double.TryParse(Tb_CO2_CO2calib.Text, out calib))
        {
            MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
            return;
        }
        // For example, a calibration of 400 and a reading of 385 give 15. The "F0" format rounds
        // to a whole number, so 15.6 would show as 16.
        corr = calib - conc; 
        Tb_CO2_CO2corr.Text = string.Format("{0:F0}", corr);
        // Calls the Leave handler directly, so the computed value is checked and written exactly
        // as if it had been typed.
        this.Tb_CO2_CO2corr_Leave(sender, e);
    }

    /// <summary>
    /// Leave counterpart of the Return handler, sending the same box to the low byte of 210.
    /// </summary>
    private void Tb_Backlight_LCDIntensityHight_Leave(object sender, System.EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
    }

        /// <summary>
        /// Low intensity goes with "MSB" to 210, the other half of the value that high intensity
        /// uses.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }
    }

    private void Tb_Backlight_LCDIntensityLow_Leave(object sender, System.EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
    }

    /// <summary>
    /// The two afterglow values share 212: LCD with "LSB", knob with "MSB", both with 0 and 255 as
    /// the last arguments.
    /// </summary>
    private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }
    }

    private void Tb_Backlight_LCDAfterglow_Leave(object sender, System.EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
    }

    /// <summary>
    /// Knob intensities mirror the LCD pair but on 211: high with "LSB", low with "MSB".
    /// </summary>
    private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }
    }

    private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, System.EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
    }

    private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }
    }

    private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, System.EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
    }

    private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }
    }

    private void Tb_Backlight_KNOBAfterglow_Leave(object sender, System.EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
    }

    /// <summary>
    /// Sends minutes and seconds, weekday and hour, month and day, and year to 76, 77, 78 and 79,
    /// in that order. Each write is preceded by setting bit 0 of 2 and followed by a pause. The
    /// values come either from the PC clock or from the manual fields, depending on
    /// ChbSynchronizePCTime.
    /// </summary>
    private void TimeSynchronize()//------------------TimeSynchronize
    {
        // Disables the button and stops ReadingTimer for the whole sequence. The finally block
        // re-enables both.
        BtSynchronize.Enabled = false;
        this.ReadingTimer.Enabled = false;
        // Refresh repaints the form now, so the disabled button shows before the blocking sleeps
        // below.
        this.Refresh();
        try
        {
        if (this.ChbSynchronizePCTime.Checked)
        {
            // DayOfWeek.ToString returns the enum name, independent of culture. So Monday maps to
            // 1 and Sunday to 7.
            if(System.DateTime.Now.DayOfWeek.ToString() == "Monday")
            {
                den = 1;
            }
            else if(System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
            {
                den = 2;
            }
            else if(System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
            {
                den = 3;
            }
            else if(System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
            {
                den = 4;
            }
            else if(System.DateTime.Now.DayOfWeek.ToString() == "Friday")
            {
                den = 5;
            }
            else if(System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
            {
                den = 6;
            }
            else if(System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
            {
                den = 7;
            }

            long value16;

            // Minutes and seconds are packed one decimal digit per nibble. For example, 37 minutes
            // and 42 seconds gives 0x3743, as the time is taken one second ahead.
            System.DateTime next = System.DateTime.Now.AddSeconds(1);
            value16 = ((int)(next.Minute / 10)) << 12;
            value16 += ((int)(next.Minute % 10) << 8);
            value16 += (((int)(next.Second / 10)) << 4);
            value16 += ((int)(next.Second % 10));

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 76);
            System.Threading.Thread.Sleep(300);

            // The weekday goes in bits 8 to 11 and the hour digits in the low byte. For example,
            // Friday at 14 h gives 0x0514. Hour, date and year are read from DateTime.Now again at
            // each step, after the earlier pauses, not from next.
            value16 = (int)(den << 8);
            value16 += ((int)(System.DateTime.Now.Hour / 10) << 4);
            value16 += ((int)(System.DateTime.Now.Hour % 10));

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 77);
            System.Threading.Thread.Sleep(300);

            // Month digits go in the high byte and day digits in the low byte. For example, month
            // 12 and day 5 give 0x1205.
            value16 = (int)(System.DateTime.Now.Month / 10) << 12;
            value16 += ((int)(System.DateTime.Now.Month % 10) << 8);
            value16 += ((int)(System.DateTime.Now.Day / 10) << 4);
            value16 += ((int)(System.DateTime.Now.Day % 10));

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 78);
            System.Threading.Thread.Sleep(300);

            // Only the two digits of year minus 2000 are sent. For example, a difference of 31
            // gives 0x31.
            value16 = (((Convert.ToInt16(System.DateTime.Now.Year))-2000) / 10) << 4;
            value16 += ((Convert.ToInt16(System.DateTime.Now.Year)-2000) % 10);

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 79);
            System.Threading.Thread.Sleep(300);

    }

        else
        {

        // If the combo text matches no day name, den keeps the value from the previous
        // synchronization.
        if(CbSynchronizeDay.Text == "Monday")
            {
                den = 1;
            }
            else if(CbSynchronizeDay.Text == "Tuesday")
            {
                den = 2;
            }
            else if(CbSynchronizeDay.Text == "Wednesday")
            {
                den = 3;
            }
            else if(CbSynchronizeDay.Text == "Thursday")
            {
                den = 4;
            }
            else if(CbSynchronizeDay.Text == "Friday")
            {
                den = 5;
            }
            else if(CbSynchronizeDay.Text == "Saturday")
            {
                den = 6;
            }
            else if(CbSynchronizeDay.Text == "Sunday")
            {
                den = 7;
            }

        long value16;

            // Typed values use the same packing as the PC path, including the added second.
            // Convert.ToInt16 throws on text that is not numeric.
            System.TimeSpan entered = new System.TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
            // The added second can carry over through TimeSpan. For example, minute 12 and second
            // 59 become 13 minutes and 0 seconds, giving 0x1300. Minute 59 and second 59 roll into
            // an hour, so Minutes gives 0 and 0x0000 is sent. The hour field itself is not
            // adjusted for that carry.
            value16 = ((entered.Minutes / 10) << 12);
            value16 += ((entered.Minutes % 10) << 8);
            value16 += ((entered.Seconds / 10) << 4);
            value16 += (entered.Seconds % 10);

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 76);
            System.Threading.Thread.Sleep(300);

            value16 = (int)(den << 8);
            // For example, den 5 and hour 9 give 0x0509.
            value16 += (Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4;
            value16 += (Convert.ToInt16(TbSynchronizeHour.Text) % 10);

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 77);
            // The manual path pauses 500 ms after each of its last three writes, where the PC path
            // pauses 300 ms.
            System.Threading.Thread.Sleep(500);

            value16 = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12;
            value16 += (Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8;
            value16 += (Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4;
            value16 += (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 78);
            System.Threading.Thread.Sleep(500);

            value16 = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4;
            value16 += ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);

            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0xffff, value16, 79);
            System.Threading.Thread.Sleep(500);
        }

        }
        catch (FormatException)
        {
            // Writes are sent one after another, so values sent before the failing field stay
            // sent. For example, if the month text is bad, minutes, seconds and hour have already
            // been written.
            MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
        }
        catch (OverflowException)
        {
            MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
        }
        finally
        {
            // Both controls are turned back on, also when an exception leaves the method early.
            BtSynchronize.Enabled = true;
            this.ReadingTimer.Enabled = true;
        }
    }

    /// <summary>
    /// Disposes the designer's component container only on an explicit dispose, then always calls
    /// the base Form implementation.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
  }
}
