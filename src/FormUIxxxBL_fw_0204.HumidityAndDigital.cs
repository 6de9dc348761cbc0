/*
 * Event handlers for a device settings form that turn edits in text boxes, combo boxes, check
 * boxes and radio buttons into register writes. Most writes go through SetValue or SetMaskValue;
 * the step value instead does a read-modify-write through mDriver and mStatus. Each text box
 * follows one pattern: an Enter handler stores its text in lastvalue, then a Return key press or
 * leaving the box parses, range-checks, scales and writes the value, while bad input shows a
 * message box and restores lastvalue. The latch and relay handlers keep bit-packed words in the
 * shared fields longvalue1 to longvalue4, change only their own bits and then send words built
 * from them. The choice, check-box and radio-button handlers write only while allowwrite is true,
 * and several writes run inside Monitor locks on the form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.Graphs.Implementation;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : System.Windows.Forms.Form
    {   
       /// <summary>
       /// Max RH Leave
       /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, System.EventArgs e) // Max RH text box...
        { 
            try
            {


                if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                {    
                    // Locks on the form object, so this write cannot overlap other code that locks
                    // the same object; it pairs with the Monitor.Exit after the write.
                    Monitor.Enter(this);
                    // The register holds hundredths, so 45.67 becomes 4567. Convert.ToInt64 rounds
                    // rather than truncates, so a product that lands a hair under 4567 in floating
                    // point still gives 4567.
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100));
                    // Sends the scaled number to the register held in maxrh.
                    SetValue(value, maxrh);
                    // Only a successful write moves lastvalue forward, so a later rejected entry
                    // falls back to this accepted text.
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else        
                {
                    string messageText = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons);

                    // Undoes the rejected text. lastvalue holds what a box showed on entry, or
                    // after its last accepted write.
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception error )    
            { 
                // Any exception from the try ends up here, chiefly a failed parse of the text. It
                // gets the same message and the same rollback as an out-of-range number.
                string messageText = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);
                
                Tb_Humidity_MaxRH.Text =  lastvalue;
            }
        }

         /// <summary>
        /// Corr RH  Enter
       /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, System.EventArgs e) //  Corr RH textbox
        {
            // Snapshot taken when focus enters the box; the KeyDown and Leave handlers restore it
            // when an edit is rejected. lastvalue is one field shared by every box, so it holds
            // the text of whichever box was entered last.
            lastvalue = Tb_Humidity_CorrRH.Text;  
        }


        /// <summary>
        /// Corr RH Return
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) // Corr RH textbox...
        {
            try    
            { 
                // Only the Return key triggers the check and the write; every other key passes
                // through with no effect.
                if (e.KeyCode == Keys.Return)
                {
                     // Same window as the maximum-RH box, -0.01 < x <= 100, built from an XOR of
                     // two comparisons.
                     if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                    {
                       Monitor.Enter(this);
                       // Scaled to hundredths and rounded, so 3.5 is sent as 350.
                       long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100));
                       // Sends the value to the register held in corrh.
                       SetValue(value, corrh);
                       // Recording the accepted text makes it the fallback for the next rejected
                       // edit.
                       lastvalue = Tb_Humidity_CorrRH.Text;
                       Monitor.Exit(this);
                    }

                   else      
                    {
                        string messageText = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageText, caption, buttons);

                        // Restores the text the box had before the rejected edit.
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }   
            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                // A parse failure lands here and is rolled back the same way as an out-of-range
                // number.
                Tb_Humidity_CorrRH.Text = lastvalue; 
            }
        }

        /// <summary>
        /// Corr RH Leave
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, System.EventArgs e) //  Corr RH textbox...
        {
            try
            { 
                // Leaving the box runs the same check and write as pressing Return, so a value
                // confirmed with Return is sent a second time when focus moves on.
                if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    // Hundredths again: 12.5 becomes 1250.
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100));
                    SetValue(value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    Monitor.Exit(this);
               }

               else      
                {
                    string messageText = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons);

                    // Rejected text is replaced by the last accepted or entered text.
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                Tb_Humidity_CorrRH.Text = lastvalue; 
            }
        }


        /// <summary>
        /// Dec show places Enter
        /// </summary>       
        private void Tb_Humidity_DecShowPlace_Enter(object sender, System.EventArgs e) //  Dec show places textbox...
        {
            // Snapshot for rollback, taken when focus enters the show-places box.
            lastvalue = Tb_Humidity_DecShowPlace.Text;  
        }


        /// <summary>
        /// Dec Show places return
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) // Dec show places textbox...
        {
            try
            {    
                // Only Return starts the check; other keys are ignored here.
                if (e.KeyCode == Keys.Return)
                {
                    // Both limits, 0 and 2, are tested here. Text that does not parse is caught
                    // below.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the lock even when a parse or SetValue throws;
                        // the exception then still reaches the outer catch.
                        try
                        {
                        // Convert.ToInt64 rounds before the cast to short, so 1.5 becomes 2 and
                        // 0.5 becomes 0, since ties go to the even number.
                        short number_now = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                        // The set-places box is parsed here too, because both settings share one
                        // register. Its text is not range-checked in this handler, and if it fails
                        // to parse, the catch restores the show-places box.
                        short number_new = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                        // Set places go in the high byte and show places in the low byte: set 2
                        // and show 1 give (2 << 8) + 1 = 0x0201 = 513.
                        long value = (Convert.ToInt16(number_new << 8) + (Convert.ToInt16(number_now)));
                        // decplaces2 receives the packed pair of both decimal-place settings.
                        SetValue(value, decplaces2);
                        // Accepted text becomes the new fallback for this box.
                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageText, caption, buttons);

                        // Puts back the text from before the rejected edit.
                        Tb_Humidity_DecShowPlace.Text = lastvalue; 
                    }
                }    
            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                // Parse failures in either decimal-place box end here and restore this box only.
                Tb_Humidity_DecShowPlace.Text = lastvalue; 
            }
        }




        /// <summary>
        /// Dec show places Leave
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, System.EventArgs e) // Dec show places textbox...
        {
            try
            {      
                // Same 0 <= x <= 2 check as the Return path, run again when focus leaves.
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Both boxes are read again so the packed word always carries both current
                    // values.
                    short number_now = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                    short number_new = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                    // Same packing as the Return path: set 1 and show 0 give 0x0100 = 256.
                    long value = (Convert.ToInt16(number_new << 8) + (Convert.ToInt16(number_now)));
                    SetValue(value, decplaces2);
                    lastvalue = Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
               else 
                {
                    string messageText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons);

                    // Restores the snapshot taken on entry or on the last accepted Return.
                    Tb_Humidity_DecShowPlace.Text =  lastvalue;
                }
            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                Tb_Humidity_DecShowPlace.Text =  lastvalue; 
            }
        }  
 

   
         /// <summary>
        /// Dec set places Enter
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, System.EventArgs e) //  Dec set places textbox...
        {
            // Snapshot for rollback, taken when focus enters the set-places box.
            lastvalue = Tb_Humidity_DecSetPlaces.Text;  
        }


        /// <summary>
        /// Dec set places return
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) // Dec set places textbox...
        {
            try
            {    
                if (e.KeyCode == Keys.Return)
                {
                    // Same inclusive window of 0 to 2 as the show-places box.
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The packing is identical to the show-places handlers, so whichever box
                        // is edited, the register gets both values.
                        short number_now = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                        short number_new = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                        // Set places 1 and show places 2 give (1 << 8) + 2 = 0x0102 = 258.
                        long value = (Convert.ToInt16(number_new << 8) + (Convert.ToInt16(number_now)));
                        SetValue(value, decplaces2);
                        // The accepted set-places text becomes this box's fallback.
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;

                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }

                    }
                   else
                    {
                        string messageText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageText, caption, buttons);

                        // Restores the text from before the rejected edit.
                        Tb_Humidity_DecSetPlaces.Text = lastvalue; 
                    }
                }    
            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                Tb_Humidity_DecSetPlaces.Text = lastvalue; 
            }
        }

 

        /// <summary>
        /// Dec set places Leave
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, System.EventArgs e) // Dec set places textbox...
        {
            try
            { 
                // Leaving the box repeats the check and the packed write of both decimal-place
                // values.
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) < 0)
                {   
                    Monitor.Enter(this);
                    try
                    {
                    short number_now = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                    short number_new = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                    long value = (Convert.ToInt16(number_new << 8) + (Convert.ToInt16(number_now)));
                    // This path writes but leaves lastvalue as the Enter handler or an earlier
                    // Return stored it.
                    SetValue(value, decplaces2);
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }

                }
                else
                {
                    string messageText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons);

                    // Rollback to the stored snapshot after an out-of-range number.
                    Tb_Humidity_DecSetPlaces.Text = lastvalue; 
                }
            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                Tb_Humidity_DecSetPlaces.Text = lastvalue; 
            }
        } 


        /// <summary>
        /// Step1 Enter
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, System.EventArgs e) // Step1 textbox...
        {
            // Snapshot for rollback, taken when focus enters the step box.
            lastvalue = Tb_Humidity_Step1.Text;  
        }


        /// <summary>
        /// Step1 return
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) // Step1 textbox...
        {
            try
            {    
                // Only Return starts the step write.
                if (e.KeyCode == Keys.Return)
                {
                     // The window is -0.01 < x <= 2.55, so the step in hundredths fits one byte.
                     if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                    {

                        Monitor.Enter(this);

                        // The step is written with a read-modify-write on mStatus and mStatusItem
                        // rather than through SetValue, after CreateAndRegisterVariables is called
                        // with step1.
                        CreateAndRegisterVariables(step1);
                        // mDriver.UpdateItem runs before the read, so the value used below
                        // reflects that update.
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes attrStatus;
                        // attrStatus receives the attributes of the read value and is handed back
                        // unchanged with the write.
                        long value = mStatus.GetInt64(ValueSelection.Value, out attrStatus);
                        // 0xFF00 is an int, so ~0xFF00 is -65281, which widens to a long mask with
                        // every bit set except bits 8 to 15. Only the step byte is cleared; all
                        // other bits survive, the higher ones included.
                        value = value & ~0XFF00;

                        double value2 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        // Hundredths again: 1.25 gives 125. 2.55 gives 255 once Convert.ToInt64
                        // rounds the product, and 255 is the largest value the byte can hold.
                        value2 = value2 * 100;
                        // Shift binds tighter than OR, so the step lands in bits 8 to 15. With a
                        // current value of 0x1234 and a step of 1.25, the cleared 0x0034 becomes
                        // 0x7D34.
                        value = value | Convert.ToInt64(value2) << 8;
                        // The new word is stored under ValueSelection.Attribute1, not under Value,
                        // which it was read from; WriteItem then passes the item to the driver.
                        mStatus.SetInt64Value(ValueSelection.Attribute1, value, attrStatus);
                        mDriver.WriteItem(mStatusItem);

                        // Accepted text becomes the fallback for the next rejected step entry.
                        lastvalue = Tb_Humidity_Step1.Text;

                        Monitor.Exit(this);
                    }

                    else      
                    {
                        string messageText = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageText, caption, buttons);

                        // Restores the text from before the rejected edit.
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }    

            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                Tb_Humidity_Step1.Text = lastvalue;
            }
        }


        /// <summary>
        /// Step1 Leave
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, System.EventArgs e) // Step1 textbox...
        {
            try
            {    
                // Same window as the Return path, -0.01 < x <= 2.55.
                if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                {

                    Monitor.Enter(this);

                    // Same read-modify-write as the Return path; this one leaves lastvalue
                    // unchanged.
                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attrStatus;
                    long value = mStatus.GetInt64(ValueSelection.Value, out attrStatus);
                    // Clears only bits 8 to 15, keeping every other bit of the word that was read.
                    value = value & ~0XFF00;

                    double value2 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    value2 = value2 * 100;
                    // A step of 0.5 gives 50, placed as 0x3200.
                    value = value | Convert.ToInt64(value2) << 8;

                    mStatus.SetInt64Value(ValueSelection.Attribute1, value, attrStatus);
                    mDriver.WriteItem(mStatusItem);

                    Monitor.Exit(this);
                }
               else 
                {
                    string messageText = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons);

                    // Rollback to the stored snapshot.
                    Tb_Humidity_Step1.Text =  lastvalue;
                }
            }
            catch (Exception error )    
            { 
                string messageText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageText, caption, buttons);

                Tb_Humidity_Step1.Text =  lastvalue; 
            }
        } 

        /// <summary>
        /// Clear Latch DI1
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e) // Notice
        {
            // Sends the DI1 latch bit 0x0100 of latchenable with value 0 and then with 0x0100, a
            // low-then-high sequence on that bit. The last value sent under that mask is 0x0100.
            // Unlike the combo handlers, this runs without checking allowwrite.
            SetMaskValue(0X0100, 0X0000, latchenable);
            SetMaskValue(0X0100, 0X0100, latchenable);
        }

        /// <summary>
        /// Clear Latch PUSH
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, System.EventArgs e) // Notice
        {
            // Same low-then-high sequence, on the PUSH latch bit 0x0400 of latchenable.
            SetMaskValue(0X0400, 0X0000, latchenable);
            SetMaskValue(0X0400, 0X0400, latchenable);
        }

        /// <summary>
        /// Latch DI1 Enabled
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e) // Relay
        {
            // With allowwrite false, the selection change is ignored and nothing is sent.
            if (allowwrite)
            {
                // Bit 8 (0x0100) of longvalue1 enables the DI1 latch. Disabled clears it and
                // leaves the level bit in longvalue2 as it was.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                        longvalue1 = longvalue1 & ~0X0100;
                        longvalue1 = longvalue1 | 0X0000;
                }
                // Log(1) sets the enable bit and bit 0 of longvalue2, the DI1 level written to
                // latchstate.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                        longvalue1 = longvalue1 & ~0X0100;
                        longvalue1 = longvalue1 | 0X0100;
                        longvalue2 = longvalue2 & ~0X0001;
                        longvalue2 = longvalue2 | 0X0001;
                }   
                // Log(0) sets the enable bit and clears the DI1 level bit.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                        longvalue1 = longvalue1 & ~0X0100;
                        longvalue1 = longvalue1 | 0X0100;
                        longvalue2 = longvalue2 & ~0X0001;
                        longvalue2 = longvalue2 | 0X0000;
                }
                // Both whole words are sent, so bits kept by other handlers go out with whatever
                // they hold in memory. These include the PUSH latch bits and bit 8 of longvalue2
                // used by the DO1 handlers. Text matching none of the three choices still sends
                // both words unchanged.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }    
        }

        /// <summary>
        /// Latch PUSH Enabled
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, System.EventArgs e) // Relay
        {
            // With allowwrite false, the change is ignored.
            if (allowwrite)
            {
                // For PUSH, bit 10 (0x0400) of longvalue1 is the enable and bit 2 (0x0004) of
                // longvalue2 is the level. Disabled clears only the enable bit.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                        longvalue1 = longvalue1 & ~0X0400;
                        longvalue1 = longvalue1 | 0X0000;
                }
                // Log(1) sets both the enable bit and the PUSH level bit.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                        longvalue1 = longvalue1 & ~0X0400;
                        longvalue1 = longvalue1 | 0X0400;
                        longvalue2 = longvalue2 & ~0X0004;
                        longvalue2 = longvalue2 | 0X0004;
                }
                // Log(0) sets the enable bit and clears the level bit.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                        longvalue1 = longvalue1 & ~0X0400;
                        longvalue1 = longvalue1 | 0X0400;
                        longvalue2 = longvalue2 & ~0X0004;
                        longvalue2 = longvalue2 | 0X0000;
                }
                // Sends both words in full, carrying the DI1 bits along with the PUSH bits.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }    
        }

        /// <summary>
        /// DO1 Offline Action
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e) // Relay
        {
            // The three DO1 handlers share one body. Each rebuilds bit 8 of longvalue2, longvalue3
            // and longvalue4 from all three combo boxes, so changing any one of them resends the
            // whole relay setup.
            if (allowwrite)
            {
                // The lock is released after the catch, which does not rethrow, so failures inside
                // the try still reach Monitor.Exit.
                Monitor.Enter(this);
                try
                {

                    // Bits 8 to 15 of longvalue3 hold the wait time from Cb_Digital_WaitTime; they
                    // are cleared before the new number is shifted in. If that text is not an
                    // integer, Convert.ToInt64 throws after this clear, nothing is sent, and
                    // longvalue3 keeps a zero wait byte until the next successful run.
                    longvalue3 = longvalue3 & ~0XFF00;
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    // None clears the offline-action enable, bit 8 of longvalue2, and leaves the
                    // relay level in bit 0 of longvalue3 unchanged.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0000;
                    }
                    // Relay On sets the enable bit and bit 0 of longvalue3: with a wait time of 5,
                    // the low 16 bits become 0x0501.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                     {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0100;
                        longvalue3 = longvalue3 & ~0X0001;
                        longvalue3 = longvalue3 | 0X0001; 
                    }   
                    // Relay Off sets the enable bit but clears the level bit: a wait time of 5
                    // gives 0x0500.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0100;
                        longvalue3 = longvalue3 & ~0X0001;
                        longvalue3 = longvalue3 | 0X0000; 
                    }
                    // In longvalue4, bit 0 enables the start action and bit 8 holds its relay
                    // level. None clears only bit 0.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0000;
                    }
                    // Relay On leaves the low 16 bits of longvalue4 as 0x0101.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                     {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0001;
                        longvalue4 = longvalue4 & ~0X0100;
                        longvalue4 = longvalue4 | 0X0100;

                    }   
                    // Relay Off leaves them as 0x0001: enabled, with the level bit cleared.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0001;
                        longvalue4 = longvalue4 & ~0X0100;
                        longvalue4 = longvalue4 | 0X0000;
                    }    
                    // longvalue3 and longvalue4 are sent whole. Only bit 8 of longvalue2 is sent,
                    // under mask 0x0100, so the latch level bits that share that word are not part
                    // of this write.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception error )    
                { 
                    // Reached mainly when the wait-time text is not an integer; no write follows
                    // in that case.
                    string messageText = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons); 
                }
                Monitor.Exit(this);
            }  
        }

        /// <summary>
        /// DO1 Start action
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e) // Relay
        {
            // Same body as the offline-action handler, run when the start action changes.
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // Wait time is read again here, so a start-action change also resends the
                    // current wait time.
                    longvalue3 = longvalue3 & ~0XFF00;
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0000;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                     {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0100;
                        longvalue3 = longvalue3 & ~0X0001;
                        longvalue3 = longvalue3 | 0X0001; 
                    }   
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0100;
                        longvalue3 = longvalue3 & ~0X0001;
                        longvalue3 = longvalue3 | 0X0000; 
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0000;
                    }
                    // Relay On for the start action gives 0x0101 in the low 16 bits of longvalue4.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                     {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0001;
                        longvalue4 = longvalue4 & ~0X0100;
                        longvalue4 = longvalue4 | 0X0100;

                    }   
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0001;
                        longvalue4 = longvalue4 & ~0X0100;
                        longvalue4 = longvalue4 | 0X0000;
                    }    
                    // Sends the rebuilt relay words, plus bit 8 of longvalue2 under its mask.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception error )    
                { 
                    // Shows the message after a parse failure; the lock is still released below.
                    string messageText = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons); 
                }
                Monitor.Exit(this);
            }  
        }


        /// <summary>
        /// DO1 Wait time action (out to in)
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e) // Relay
        {
            // Same body again; here the changed combo box is the wait time itself.
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // A wait time of 20 gives 20 << 8 = 0x1400 in bits 8 to 15.
                    longvalue3 = longvalue3 & ~0XFF00;
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0000;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                     {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0100;
                        longvalue3 = longvalue3 & ~0X0001;
                        longvalue3 = longvalue3 | 0X0001; 
                    }   
                    // Relay Off with a wait time of 20 gives low 16 bits of 0x1400.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0X0100;
                        longvalue2 = longvalue2 | 0X0100;
                        longvalue3 = longvalue3 & ~0X0001;
                        longvalue3 = longvalue3 | 0X0000; 
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0000;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                     {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0001;
                        longvalue4 = longvalue4 & ~0X0100;
                        longvalue4 = longvalue4 | 0X0100;

                    }   
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0X0001;
                        longvalue4 = longvalue4 | 0X0001;
                        longvalue4 = longvalue4 & ~0X0100;
                        longvalue4 = longvalue4 | 0X0000;
                    }    
                    // All three words are sent in the same order as in the other DO1 handlers.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception error )    
                { 
                    string messageText = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageText, caption, buttons); 
                }
                Monitor.Exit(this);
            }  
        }

        /// <summary>
        /// Show Mode Temperature
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            // Each show-mode check box owns one bit of the showmode register, from Temperature at
            // 0x0001 up to SetTemp at 0x8000. Checked sends the mask itself as the value;
            // unchecked sends zero under the same mask.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Temperature.Checked)
                {
                    // Temperature is bit 0.
                    SetMaskValue(0X0001, 0X0001, showmode);
                }
                else
                {
                    SetMaskValue(0X0001, 0X0000, showmode);
                }
            } 
        }
        
        /// <summary>
        /// Show Mode Humidity
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_Humidity.Checked)
                {
                    // Humidity is bit 1 (0x0002).
                    SetMaskValue(0X0002, 0X0002, showmode);
                }
                else
                {
                    SetMaskValue(0X0002, 0X0000, showmode);
                }
            } 
        }
        
        /// <summary>
        /// Show Mode Time
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_Time.Checked)
                {
                    // Time is bit 2 (0x0004).
                    SetMaskValue(0X0004, 0X0004, showmode);
                }
                else
                {
                    SetMaskValue(0X0004, 0X0000, showmode);
                }
            }  
        }
        
        /// <summary>
        /// Show Mode Day temperature
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                {
                    // Day temperature is bit 3 (0x0008).
                    SetMaskValue(0X0008, 0X0008, showmode);
                }
                else
                {
                    SetMaskValue(0X0008, 0X0000, showmode);
                }
            }  
        }
        
        /// <summary>
        /// Show Mode Night temperature
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                {
                    // Night temperature is bit 4 (0x0010).
                    SetMaskValue(0X0010, 0X0010, showmode);
                }
                else
                {
                    SetMaskValue(0X0010, 0X0000, showmode);
                }
            }  
        }
        
        /// <summary>
        /// Show Mode Outside temperature
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                {
                    // Outside temperature is bit 5 (0x0020).
                    SetMaskValue(0X0020, 0X0020, showmode);
                }
                else
                {
                    SetMaskValue(0X0020, 0X0000, showmode);
                }
            }  
        }
                  
        /// <summary>
        /// Show Mode DHW temperature
        /// </summary>
         private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                {
                    // DHW temperature is bit 6 (0x0040).
                    SetMaskValue(0X0040, 0X0040, showmode);
                }
                else
                {
                    SetMaskValue(0X0040, 0X0000, showmode);
                }
            }  
        }  
        
        /// <summary>
        ///  Show Mode Heating temperature
        /// </summary>
       private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                {
                    // HeatingCurve is bit 7 (0x0080).
                    SetMaskValue(0X0080, 0X0080, showmode);
                }
                else
                {
                    SetMaskValue(0X0080, 0X0000, showmode);
                }
            }
        }   
        

       /// <summary>
       /// Show Mode Remote 0
       /// </summary>
       private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_Remote0.Checked)
                {
                    // Remote0 is bit 8 (0x0100); the five remote boxes take bits 8 to 12.
                    SetMaskValue(0X0100, 0X0100, showmode);
                }
                else
                {
                    SetMaskValue(0X0100, 0X0000, showmode);
                }
            } 
        }

       /// <summary>
        /// Show Mode Remote 1
       /// </summary> 
       private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_Remote1.Checked)
                {
                    // Remote1 is bit 9 (0x0200).
                    SetMaskValue(0X0200, 0X0200, showmode);
                }
                else
                {
                    SetMaskValue(0X0200, 0X0000, showmode);
                }
            } 
        }
        
       /// <summary>
       /// Show Mode Remote 2
       /// </summary>
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_Remote2.Checked)
                {
                    // Remote2 is bit 10 (0x0400).
                    SetMaskValue(0X0400, 0X0400, showmode);
                }
                else
                {
                    SetMaskValue(0X0400, 0X0000, showmode);
                }
            } 
        }
        
        /// <summary>
        /// Show Mode Remote 3
        /// </summary>
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_Remote3.Checked)
                {
                    // Remote3 is bit 11 (0x0800).
                    SetMaskValue(0X0800, 0X0800, showmode);
                }
                else
                {
                    SetMaskValue(0X0800, 0X0000, showmode);
                }
            } 
        }
    
        /// <summary>
        /// Show Mode Remote 4
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_Remote4.Checked)
                {
                    // Remote4 is bit 12 (0x1000).
                    SetMaskValue(0X1000, 0X1000, showmode);
                }
                else
                {
                    SetMaskValue(0X1000, 0X0000, showmode);
                }
            } 
        }
        
        /// <summary>
        /// Show Mode TPO
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_TPO.Checked)
                {
                    // TPO is bit 13 (0x2000).
                    SetMaskValue(0X2000, 0X2000, showmode);
                }
                else
                {
                    SetMaskValue(0X2000, 0X0000, showmode);
                }
            } 
        }
        
        /// <summary>
        /// Show Mode CO2
        /// </summary>       
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_CO2.Checked)
                {
                    // CO2 is bit 14 (0x4000).
                    SetMaskValue(0X4000, 0X4000, showmode);
                }
                else
                {
                    SetMaskValue(0X4000, 0X0000, showmode);
                }
            } 
        }
        
        /// <summary>
        /// Show Mode Set temperature
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, System.EventArgs e) // ShowMode
        {
            if (allowwrite)
            {    
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    // Set temperature is bit 15 (0x8000), the highest bit of the 16-bit word.
                    SetMaskValue(0X8000, 0X8000, showmode);
                }
                else
                {
                    SetMaskValue(0X8000, 0X0000, showmode);
                }
            } 
        } 
        
        
        /// <summary>
        /// Knob Settings InstantEdit
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, System.EventArgs e) // KnobSettings
        {
            if (allowwrite)
            {    
                // The choice is parsed as an integer and shifted into bits 8 to 11, so 3 gives
                // 0x0300; register 22 is given as a literal number. There is no try here, so text
                // that is not an integer, or a result that Convert.ToUInt16 cannot hold, throws
                // out of the handler.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                // Mask 0x0F00 limits this write to bits 8 to 11 of register 22.
                SetMaskValue(0XF00, shortvalue, 22);
            } 
        }   
        
        /// <summary>
        /// Knob Settings LongEdit
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, System.EventArgs e) // KnobSettings
        {
            if (allowwrite)
            {    
                // Shifted into bits 12 to 15, so 2 gives 0x2000. Both knob settings share register
                // 22, and each writes under its own mask.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(0XF000, shortvalue, 22);
            } 
        }                         
        
        
        /// <summary>
        /// None Quick Edit Mode
        /// </summary>        
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e) // QuickEditMode
        {
            if (allowwrite)
            {    
                // The quick-edit mode is a code in the high byte of quckeditmodenumber: None 0x00,
                // PresenceMode 0x01, DayNight 0x02 and Fan 0x03, each written under mask 0xFF00.
                SetMaskValue(0XFF00, 0X0000, quckeditmodenumber);
            }
        }
        
        /// <summary>
        /// PresenceMode Edit Mode
        /// </summary>
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, System.EventArgs e) // QuickEditMode
        {
            if (allowwrite)
            {    
                // PresenceMode puts code 1 in the high byte: 0x0100.
                SetMaskValue(0XFF00, 0X0100, quckeditmodenumber);
            }
        }
        
        /// <summary>
        /// DayNight Edit Mode
        /// </summary>
        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, System.EventArgs e) // QuickEditMode
        {
            if (allowwrite)
            {    
                // DayNight puts code 2 in the high byte: 0x0200.
                SetMaskValue(0XFF00, 0X0200, quckeditmodenumber);
            }
        }
        
        /// <summary>
        /// Fan Edit Mode
        /// </summary> 
        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e) // QuickEditMode
        {
            if (allowwrite)
            {    
                // Fan puts code 3 in the high byte: 0x0300.
                SetMaskValue(0XFF00, 0X0300, quckeditmodenumber);
            }
        }
        
    }
}
