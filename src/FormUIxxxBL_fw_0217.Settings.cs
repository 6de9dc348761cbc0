/*
 * Event handlers for a settings form that turn text boxes, combo boxes, check boxes and radio
 * buttons into bit fields of numbered device targets and write them out. Most handlers pass a
 * mask, the bits to put under it and a target to SetMaskValue. The humidity decimal places go
 * through SetValue, and the humidity step is a direct read-modify-write on mStatus through
 * mDriver. Selection and check handlers write nothing unless allowwrite is true. Text boxes save
 * their text in the shared lastvalue on Enter, check the range on Return or Leave, and on bad
 * input show a message box and restore lastvalue.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : Form
    {


        /// <summary>
        /// When focus leaves the decimal-places box, a value from 0 to 2 is joined with the
        /// show-places box into one word for SetValue, with set places in the high byte and show
        /// places in the low byte. For example, show 1 and set 2 give (2 &lt;&lt; 8) + 1 = 513. The
        /// show-places text is parsed here too, so bad text there also reaches the catch block and
        /// restores this box. A successful write does not update lastvalue.
        /// </summary>
        void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                {

                    // Monitor.Exit sits in a finally block here, so the form's lock is released
                    // even when parsing or SetValue throws.
                    Monitor.Enter(this);
                    try
                    {

                    // The show-places value is rounded and cast to Int16 as it is, and it fills
                    // the low byte of the combined word.
                    Int16 first = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 second = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));


                    // second is at most 2 after the range test, so second << 8 is at most 512 and
                    // fits Convert.ToInt16. The result is passed whole to SetValue, not through a
                    // mask.
                    Int64 setvalue = Convert.ToInt16(second << 8) + Convert.ToInt16(first);

                    SetValue(setvalue, decplaces2);

                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    
                }
                else
                {
                    // Reached when the text parses but lies outside 0 to 2. The box goes back to
                    // the shared lastvalue field, which the Enter handlers and successful writes
                    // set.
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);

                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }


            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
        
        void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry so that a rejected edit can put it back. lastvalue is a
            // single field reused by every text box handler here.
            lastvalue=Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// Commits the humidity step only when Return is pressed. Other keys skip the parse, so
        /// ordinary typing never raises the message box.
        /// </summary>
        void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {			

            try
            {


                if (e.KeyCode == Keys.Return)
                {

                    // The XOR of the two comparisons is true only for -0.01 < x <= 2.55. A value at
                    // or below -0.01 makes both sides true, which gives false and rejects it.
                    if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                    {

                        // The lock is held across the whole read-modify-write, so other code that
                        // locks this form object cannot run between the read of mStatus and the
                        // write.
                        Monitor.Enter(this);
                        // Both calls come before the read below. The read-modify-write that
                        // follows keeps every bit of the word outside bits 8 to 15 as it was read.
                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);

                        RuntimeValueAttributes attributes;

                        // Reads the current word as the scaled driver value. The attributes
                        // returned here go back unchanged into SetInt64Value below.
                        Int64 temporaryvariable = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.DriverValue, out attributes, ValueTransformation.Scaled);
                        // ~65280 clears bits 8 to 15, the byte that holds the step, and keeps all
                        // other bits.
                        temporaryvariable = temporaryvariable & (Int64)(~65280);

                        Double value = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        // The step is stored in hundredths. 2.55 * 100 is 254.99999999999997 in
                        // double arithmetic, and Convert.ToInt64 rounds it to 255, the largest
                        // value a byte holds. 1.25 gives 125.
                        value = value * 100;
                        // << binds tighter than |, so the hundredths are shifted into bits 8 to 15
                        // before the merge. For example, 125 becomes 32000 and is ORed into the
                        // cleared word.
                        temporaryvariable = temporaryvariable | Convert.ToInt64(value) << 8;


                        ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.ExternalValue, temporaryvariable, attributes, ValueTransformation.Scaled);
                        // The new word is set as the external value, and WriteItem then sends
                        // mStatusItem through the driver.
                        mDriver.WriteItem(mStatusItem);

                        // lastvalue takes the new text only after the write, so a later rejection
                        // restores the last accepted step.
                        lastvalue = Tb_Humidity_Step1.Text;

                        Monitor.Exit(this);

                    }
                    else
                    {

                        // Reached when the text parses but is above 2.55 or at most -0.01.
                        string messageBoxText = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);

                        Tb_Humidity_Step1.Text = lastvalue;

                    }

                }

            }
            catch (Exception ex)
            {
                // Text that does not parse, or any exception from the driver calls, ends here with
                // the same message and restore.
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Humidity_Step1.Text = lastvalue;

            }
        }
        /// <summary>
        /// Runs the same validation and read-modify-write as the Return handler whenever focus
        /// leaves the box, so an edit is written even without Return. Unlike KeyDown, it does not
        /// copy the accepted text into lastvalue.
        /// </summary>
        void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {

            try
            {

                // Uses the same XOR range test as in KeyDown: it accepts -0.01 < x <= 2.55.
                if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                {

                    Monitor.Enter(this);
                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);

                    RuntimeValueAttributes attributes;

                    Int64 temporaryvariable = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.DriverValue, out attributes, ValueTransformation.Scaled);
                    // Clears the step byte, bits 8 to 15, before the new hundredths are ORed in.
                    temporaryvariable = temporaryvariable & (Int64)(~65280);

                    Double value = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    value = value * 100;
                    temporaryvariable = temporaryvariable | Convert.ToInt64(value) << 8;


                    ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.ExternalValue, temporaryvariable, attributes, ValueTransformation.Scaled);
                    mDriver.WriteItem(mStatusItem);

                    Monitor.Exit(this);

                }
                else
                {

                    string messageBoxText = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);

                    Tb_Humidity_Step1.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Humidity_Step1.Text = lastvalue;

            }

        }

        /// <summary>
        /// Pulses the DI1 latch-enable bit: bit 256 of latchenable is cleared, held for 100 ms,
        /// then set again. Thread.Sleep runs on the UI thread, so the form does not respond during
        /// the pause.
        /// </summary>
        void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {

            SetMaskValue(256, 0, latchenable);
            System.Threading.Thread.Sleep(100);
            SetMaskValue(256, 256, latchenable);

        }
        /// <summary>
        /// Runs the same clear-then-set pulse on bit 1024 of latchenable for the push input, with
        /// no pause between the two writes.
        /// </summary>
        void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {

            SetMaskValue(1024, 0, latchenable);
            SetMaskValue(1024, 1024, latchenable);


        }


        /// <summary>
        /// Maps the DI1 latch choice onto two targets. Bit 256 of target 6 is cleared for Disabled
        /// and set for both Log entries. Bit 0 of target 23 is set for Log(1) and cleared for
        /// Log(0). The clear button is enabled only for the Log entries.
        /// </summary>
        void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, the change writes nothing and leaves the clear button's
            // state unchanged.
            if (allowwrite)
            {
                // The three checks are separate ifs on the displayed text, so text matching none
                // of them writes nothing. Disabled leaves the bit in target 23 as it was.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(256, 0, 6);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 1, 23);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 0, 23);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }

        }
        /// <summary>
        /// Follows the same pattern for the push input, using bit 1024 of target 6 and bit 2 (value
        /// 4) of target 23, and enables or disables Bt_Digital_PUSHClear.
        /// </summary>
        void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    SetMaskValue(1024, 0, 6);
                    Bt_Digital_PUSHClear.Enabled = false;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 4, 23);
                    Bt_Digital_PUSHClear.Enabled = true;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 0, 23);
                    Bt_Digital_PUSHClear.Enabled = true;
                }

            }

        }

        /// <summary>
        /// DO1 offline action: bit 8 (value 256) of target 23 is set for Relay On and Relay Off and
        /// cleared for None. Bit 0 of target 24 is set only for Relay On. Target 23 also receives
        /// the latch bits 0 and 2 from the handlers above, so each call here passes a single-bit
        /// mask.
        /// </summary>
        void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                // Monitor.Exit comes after the try/catch, so the lock is also released when
                // SetMaskValue throws and the message is shown.
                Monitor.Enter(this);

                try
                {
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        SetMaskValue(256, 0, 23);
                        SetMaskValue(1, 0, 24);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        SetMaskValue(256, 256, 23);
                        SetMaskValue(1, 1, 24);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        SetMaskValue(256, 256, 23);
                        SetMaskValue(1, 0, 24);
                    }
                }

                catch (Exception ex)
                {
                    string messageBoxText = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                }

                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// DO1 start action, all in target 25: None clears bits 8 and 0, Relay On sets both, and
        /// Relay Off clears bit 8 and sets bit 0.
        /// </summary>
        void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                Monitor.Enter(this);

                try
                {
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        SetMaskValue(1, 0, 25);
                        SetMaskValue(256, 0, 25);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        SetMaskValue(256, 256, 25);
                        SetMaskValue(1, 1, 25);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        SetMaskValue(256, 0, 25);
                        SetMaskValue(1, 1, 25);
                    }
                }
                catch (Exception ex)
                {
                    string messageBoxText = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                }
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Places the wait time in the high byte of target 24 under mask 65280. For example, "30"
        /// gives 30 &lt;&lt; 8 = 7680. The low byte, where the DO1 offline handler writes bit 0,
        /// lies outside this mask.
        /// </summary>
        void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {

                    // Convert.ToInt16 throws for text that is not a whole number or lies outside
                    // the Int16 range, and that leads to the catch block below.
                    int temp = Convert.ToInt16(Cb_Digital_WaitTime.Text) << 8;

                    SetMaskValue(65280, temp, 24);
                }
                catch  (Exception ex)
                {
                    string messageBoxText = "Only number 0 -> 255";
                    string caption = "Only number 0 -> 255";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Restores from the shared lastvalue field, whatever text was saved there
                    // last.
                    Cb_Digital_WaitTime.Text = lastvalue;
                }

                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each show-mode check box owns one bit of the showmode target, from bit 0 (value 1) for
        /// temperature up to bit 15 (value 32768) for the set temperature, so the sixteen boxes
        /// cover a 16-bit word. Checking writes the bit as 1, and clearing writes it as 0.
        /// </summary>
        void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Temperature.Checked == true)
                {
                    SetMaskValue(1, 1, showmode);
                }
                else
                {
                    SetMaskValue(1, 0, showmode);
                }
            }
    
        }
        
        /// <summary>
        /// Bit 1 (value 2) of showmode.
        /// </summary>
        void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Humidity.Checked == true)
                {
                    SetMaskValue(2, 2, showmode);
                }
                else
                {
                    SetMaskValue(2, 0, showmode);
                }
            }
  
        }

        /// <summary>
        /// Bit 2 (value 4) of showmode.
        /// </summary>
        void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(4, 4, showmode);
                }
                else
                {
                    SetMaskValue(4, 0, showmode);
                }
            }
  
        }

        void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_DayTemp.Checked == true)
                {
                    SetMaskValue(8, 8, showmode);
                }
                else
                {
                    SetMaskValue(8, 0, showmode);
                }
            }
  
        }

        void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_NightTemp.Checked == true)
                {
                    SetMaskValue(16, 16, showmode);
                }
                else
                {
                    SetMaskValue(16, 0, showmode);
                }
            }
    
        }

        /// <summary>
        /// Bit 5 (value 32) of showmode.
        /// </summary>
        void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_OutsideTemp.Checked == true)
                {
                    SetMaskValue(32, 32, showmode);
                }
                else
                {
                    SetMaskValue(32, 0, showmode);
                }
            }
  
        }

        void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_DHWTemp.Checked == true)
                {
                    SetMaskValue(64, 64, showmode);
                }
                else
                {
                    SetMaskValue(64, 0, showmode);
                }

            }
   
        }

        void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_HeatingCurve.Checked == true)
                {
                    SetMaskValue(128, 128, showmode);
                }
                else
                {
                    SetMaskValue(128, 0, showmode);
                }
            }
 
        }

        /// <summary>
        /// The five remote boxes take bits 8 to 12 (values 256 to 4096), and this one uses bit 8.
        /// </summary>
        void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Remote0.Checked == true)
                {
                    SetMaskValue(256, 256, showmode);
                }
                else
                {
                    SetMaskValue(256, 0, showmode);
                }
            }
            
        }

        void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Remote1.Checked == true)
                {
                    SetMaskValue(512, 512, showmode);
                }
                else
                {
                    SetMaskValue(512, 0, showmode);
                }
            }
    
        }

        void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Remote2.Checked == true)
                {
                    SetMaskValue(1024, 1024, showmode);
                }
                else
                {
                    SetMaskValue(1024, 0, showmode);
                }
            }
      
        }

        void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Remote3.Checked == true)
                {
                    SetMaskValue(2048, 2048, showmode);
                }
                else
                {
                    SetMaskValue(2048, 0, showmode);
                }
            }
   
        }

        void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_Remote4.Checked == true)
                {
                    SetMaskValue(4096, 4096, showmode);
                }
                else
                {
                    SetMaskValue(4096, 0, showmode);
                }
            }
  
        }
            
        /// <summary>
        /// Bit 13 (value 8192) of showmode.
        /// </summary>
        void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_TPO.Checked == true)
                {
                    SetMaskValue(8192, 8192, showmode);
                }
                else
                {
                    SetMaskValue(8192, 0, showmode);
                }
            }
        }

        void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_CO2.Checked == true)
                {
                    SetMaskValue(16384, 16384, showmode);
                }
                else
                {
                    SetMaskValue(16384, 0, showmode);
                }
            }
   
        }

        /// <summary>
        /// Bit 15 (value 32768), the top bit of the 16-bit showmode word.
        /// </summary>
        void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {

                if (Chb_Settings_ShowMode_SetTemp.Checked == true)
                {
                    SetMaskValue(32768, 32768, showmode);
                }
                else
                {
                    SetMaskValue(32768, 0, showmode);
                }
            }
   
        }

        /// <summary>
        /// Places the instant-edit choice in bits 8 to 11 of target 22 under mask 3840. For
        /// example, "3" gives 3 &lt;&lt; 8 = 768. There is no try/catch, so text that
        /// Convert.ToInt64 cannot parse throws out of the handler. The result is kept in the shared
        /// shortvalue field.
        /// </summary>
        void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue((UInt16)3840, shortvalue, 22);
            }
        }

        /// <summary>
        /// Places the long-edit choice in bits 12 to 15 of target 22 under mask 61440. For example,
        /// "3" gives 12288, and 15 gives 61440, the largest value that fits. 16 would give 65536,
        /// which Convert.ToUInt16 rejects with an OverflowException.
        /// </summary>
        void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue((UInt16)61440, shortvalue, 22);
            }
        }

        /// <summary>
        /// Each quick-edit radio button writes a code into the high byte of quckeditmodenumber
        /// under mask 65280: None 0, presence 1 (256), day/night 2 (512), fan 3 (768), heat/cool 4
        /// (1024), change show mode 5 (1280), user pattern 6 (1536). Checked is not tested, so the
        /// code is written on every CheckedChanged, both when the button is selected and when it is
        /// cleared.
        /// </summary>
        void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue((UInt16)65280, 0, quckeditmodenumber);
            }
        }

        void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue((UInt16)65280, 256, quckeditmodenumber);
            }
        }

        void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue((UInt16)65280, 512, quckeditmodenumber);
            }
        }

        void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue((UInt16)65280, 768, quckeditmodenumber);
            }
        }

        void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue((UInt16)65280, 1024, quckeditmodenumber);
            }
        }

        void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue((UInt16)65280, 1280, quckeditmodenumber);
            }
        }

        void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Stores code 6 (1536) in the shared shortvalue field before the write.
                shortvalue = 1536;
                SetMaskValue((UInt16)65280, shortvalue, quckeditmodenumber);
            }
        }

        /// <summary>
        /// Parity takes the two low bits of target 4 under mask 3: None 0, Even 1, Odd 2.
        /// </summary>
        void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(3, 0, 4);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(3, 1, 4);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(3, 2, 4);
                }
            }
   
        }

        /// <summary>
        /// Stop bits use bit 2 (value 4) of target 4, next to the parity bits: One clears it and
        /// Two sets it.
        /// </summary>
        void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(4, 0, 4);
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(4, 4, 4);
                }
            }
   
        }


        void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue=Tb_Settings_ShowTime.Text;
        }


        /// <summary>
        /// Accepts 0 to 25 and stores the value in tenths in the low byte of showtime under mask
        /// 255. For example, 2.5 becomes 25, and 25 becomes 250, which still fits the byte.
        /// </summary>
        void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Parsing happens only after Return, so other keys never reach the catch block.
                if (e.KeyCode == Keys.Return)
                {

                    // x <= 25 XOR x < 0 is true only for 0 <= x <= 25. A negative value makes both
                    // sides true, and a value above 25 makes both false.
                    if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                    {

                        Monitor.Enter(this);

                        // Convert.ToInt64 rounds the tenths to the nearest integer, with halves
                        // going to even. For example, 1.26 gives 13 and 0.04 gives 0.
                        shortvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                        SetMaskValue((UInt16)255, shortvalue, showtime);

                        lastvalue = Tb_Settings_ShowTime.Text;

                        Monitor.Exit(this);

                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 25)";
                        string caption = "Only number (0 -> 25)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);

                        Tb_Settings_ShowTime.Text = lastvalue;

                    }

                }

            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Settings_ShowTime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Runs the same check and write as on Return when focus leaves the box, and also updates
        /// lastvalue.
        /// </summary>
        void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                {
                    Monitor.Enter(this);

                    shortvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                    SetMaskValue((UInt16)255, shortvalue, showtime);

                    lastvalue = Tb_Settings_ShowTime.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 25)";
                    string caption = "Only number (0 -> 25)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);

                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Settings_ShowTime.Text = lastvalue;

            }

        }

        void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }

        /// <summary>
        /// Accepts values above 0 up to 25 and stores them in tenths in the high byte of
        /// editreturntime under mask 65280. For example, 1.5 gives 15 &lt;&lt; 8 = 3840, and 25
        /// gives 250 &lt;&lt; 8 = 64000.
        /// </summary>
        void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // With <= 0 on the right, the XOR test rejects 0 itself and accepts 0 < x <=
                    // 25. A value such as 0.01 still passes and becomes 0.1 tenths, which rounds
                    // to 0.
                    if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);

                        // The shift is applied to the Int64 before the cast, so the UInt16 carries
                        // the tenths in bits 8 to 15.
                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                        SetMaskValue((UInt16)65280, shortvalue, editreturntime);

                        lastvalue = Tb_Settings_EditReturnTime.Text;

                        Monitor.Exit(this);

                    }
                    else
                    {
                        string messageBoxText = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);

                        Tb_Settings_EditReturnTime.Text = lastvalue;

                    }

                }

            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Settings_EditReturnTime.Text = lastvalue;

            }

        }

        /// <summary>
        /// Runs the same test and high-byte write as the Return handler when focus leaves the box.
        /// </summary>
        void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);

                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                    SetMaskValue((UInt16)65280, shortvalue, editreturntime);

                    lastvalue = Tb_Settings_EditReturnTime.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);

                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Settings_EditReturnTime.Text = lastvalue;

            }

        }


        void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            // Saves the long-push text so that a rejected edit can restore it.
            lastvalue = Tb_Settings_LongPushTime.Text;
        }

        /// <summary>
        /// Uses the same 0 &lt; x &lt;= 25 test as the edit return time, but the tenths go into the
        /// low byte of longpushtime under mask 255. For example, 0.8 gives 8 and 25 gives 250.
        /// </summary>
        void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                    {
                        Monitor.Enter(this);

                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                        SetMaskValue((UInt16)255, shortvalue, longpushtime);

                        lastvalue = Tb_Settings_LongPushTime.Text;

                        Monitor.Exit(this);

                    }
                    else
                    {
                        string messageBoxText = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);

                        Tb_Settings_LongPushTime.Text = lastvalue;

                    }

                }

            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Settings_LongPushTime.Text = lastvalue;

            }


        }

        /// <summary>
        /// Runs the same conversion and low-byte write as on Return, here triggered by focus
        /// leaving the box.
        /// </summary>
        void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                {
                    Monitor.Enter(this);

                    shortvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10);
                    SetMaskValue((UInt16)255, shortvalue, longpushtime);

                    lastvalue = Tb_Settings_LongPushTime.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);

                    Tb_Settings_LongPushTime.Text = lastvalue;

                }

            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Settings_LongPushTime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Only saves the delay-time text into lastvalue for a later restore.
        /// </summary>
        void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }




    }
}
