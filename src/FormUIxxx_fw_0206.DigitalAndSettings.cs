/*
 * Turns the form's combo boxes, check boxes, radio buttons and text boxes into bit fields and
 * passes them to SetMaskValue as a mask, a value inside that mask and a target (showmode,
 * latchstate, serialportsettings, a literal number and so on), or whole words to SetValue. Every
 * handler except the text-box ones returns without writing unless allowwrite is true. The five
 * relay handlers share longvalue2, longvalue3 and longvalue4: whichever one fires rebuilds all
 * three from the current text of the wait-time box and the four action boxes, then sends them
 * while holding a Monitor lock on the form. The text-box handlers save the box's text in lastvalue
 * on Enter, validate on Return or Leave, and put the saved text back when the entry is rejected.
 * shortvalue is scratch space that several handlers overwrite.
 */
using System;
using System.Windows.Forms;

using System.Threading;

using ESG.Graphs.Implementation.Base;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : System.Windows.Forms.Form
    {
       

        /// <summary>
        /// DI2 latching is split over two targets: bit 512 of target 6 is the on/off bit, and bit 2
        /// of latchstate is set for "Log(1)" and cleared for "Log(0)". "Disabled" clears only bit
        /// 512 and leaves latchstate bit 2 as it was. Text matching none of the three strings
        /// writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // allowwrite gates every write in this handler and in each other non-text-box handler
            // here; while it is false, selections change only the control.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(512, 0, 6);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    // Both Log choices set the same bit 512 on target 6; only the second call
                    // tells them apart.
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 2, latchstate);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 0, latchstate);
                }
            }
        }

        /// <summary>
        /// PUSH uses bit 1024 of target 6 the way DI2 uses bit 512, but only "Disabled" and
        /// "Log(1)" are matched and latchstate is never written. Any other text leaves every target
        /// unchanged.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    SetMaskValue(1024, 0, 6);
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    SetMaskValue(1024, 1024, 6);
                }
            }
        }

  
        /// <summary>
        /// Rebuilds the whole relay setup from all five controls, not just the one that changed, so
        /// the result does not depend on which control fired. The DO1 start, DO2 offline, DO2 start
        /// and wait-time handlers below repeat this body line for line, so a change to the bit
        /// layout must be made in all five.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // The lock on the form keeps the read-modify-write of longvalue2 to longvalue4 and
                // the three sends together for any code that also locks this form. The catch takes
                // every exception, so the Exit after it is reached whether the block throws or
                // not.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Bits 8 to 15 of longvalue3 hold the wait time as a whole number. For example
                    // "10" gives 10 << 8 = 0x0A00. Only 0 to 255 fit in that byte. The byte is
                    // cleared before the text is parsed, so on a FormatException the cleared byte
                    // stays in memory, nothing is sent, and the next successful call fills it
                    // again.
                    longvalue3 &= ~0xFF00L;
                    // Every relay handler parses the wait time first. Non-numeric text in that box
                    // therefore blocks relay writes from all five handlers until it is corrected.
                    longvalue3 |= System.Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    // Each output's offline choice uses two bits. The enable bit in longvalue2
                    // (0x100 for DO1) is cleared by "None" and set by both relay choices. The
                    // state bit in longvalue3 (0x1 for DO1) is set by "Relay On" and cleared by
                    // "Relay Off". "None" leaves the state bit at its old value.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x0;
                    }
                    // DO2 follows the DO1 pattern one bit higher: enable 0x200 in longvalue2,
                    // state 0x2 in longvalue3.
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x0;
                    }


                    
                    // Start actions live only in longvalue4. Bit 0x1 (DO1) or 0x2 (DO2) is the
                    // enable, cleared by "None" and set by both relay choices. Bit 0x100 or 0x200
                    // is the state, set for "Relay On" and cleared for "Relay Off". As with
                    // offline actions, "None" keeps the old state bit.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0x100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0;
                    }
                    // DO2 start uses enable bit 0x2 and state bit 0x200 of the same word, so DO1
                    // and DO2 never touch each other's bits.
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0x200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0;
                    }

                    // The relay-state and relay-start words are sent whole; of longvalue2 only the
                    // offline enable bits, to latchstate.
                    SetValue(longvalue3, relaystate);
                    // Example, with all three fields zero beforehand: wait time "10", DO1 offline
                    // "Relay On", DO1 start "Relay Off", both DO2 boxes "None". relaystate gets
                    // 0x0A01, relaystart gets 0x0001 (enabled, state clear), and latchstate gets
                    // mask 0x0300 with value 0x0100.
                    SetValue(longvalue4, relaystart);
                    // Masking with 0x0300 passes only the two offline enable bits, so other bits
                    // of latchstate, such as the DI2 bit 2 set above, are not disturbed by this
                    // call.
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (System.Exception)
                {
                    // Any exception from the block lands here, including one thrown by SetValue or
                    // SetMaskValue. The exception itself is dropped and the text always blames the
                    // number format.
                    System.String Message = "Only numbers";
                    System.String caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                }
                // Releases the lock taken at the top. It runs after the try or the catch, never
                // inside them.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body as the DO1 offline handler. A start-action change also resends the offline
        /// enable bits, the relay states and the wait time.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Identical rebuild: the wait-time byte is cleared, then refilled from the
                    // parsed text shifted by 8.
                    longvalue3 &= ~0xFF00L;
                    longvalue3 |= System.Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x0;
                    }


                    
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0x100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0x200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0;
                    }

                    // Both words are sent whole, so every bit this handler did not touch goes out
                    // with whatever value the field already held.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (System.Exception)
                {
                    System.String Message = "Only numbers";
                    System.String caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body again, fired by the DO2 offline box. Its own choice is handled at the 0x200
        /// and 0x2 bits below, like the others.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // A parse failure here, as in the other four copies, leaves longvalue2 and
                    // longvalue4 untouched and sends nothing.
                    longvalue3 &= ~0xFF00L;
                    longvalue3 |= System.Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x0;
                    }


                    
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0x100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0x200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0;
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (System.Exception)
                {
                    System.String Message = "Only numbers";
                    System.String caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body, fired by the DO2 start box. The DO2 start choice lands in bits 0x2 and 0x200
        /// of longvalue4.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The wait-time byte is rebuilt even though only a start action changed,
                    // because the whole relaystate word is resent.
                    longvalue3 &= ~0xFF00L;
                    longvalue3 |= System.Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x0;
                    }


                    
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0x100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0x200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0;
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (System.Exception)
                {
                    System.String Message = "Only numbers";
                    System.String caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body, fired by the wait-time box. A new wait time is sent together with the current
        /// offline and start choices, which are re-read from their boxes.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Values of 256 or more shift into bit 16 and above, outside the 0xFF00 byte
                    // that this line clears on the next call.
                    longvalue3 &= ~0xFF00L;
                    longvalue3 |= System.Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x100L;
                        longvalue2 |= 0x100;
                        longvalue3 &= ~0x1L;
                        longvalue3 |= 0x0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x200L;
                        longvalue2 |= 0x200;
                        longvalue3 &= ~0x2L;
                        longvalue3 |= 0x0;
                    }


                    
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0x100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x1L;
                        longvalue4 |= 0x1;
                        longvalue4 &= ~0x100L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0x200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x2L;
                        longvalue4 |= 0x2;
                        longvalue4 &= ~0x200L;
                        longvalue4 |= 0;
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (System.Exception)
                {
                    System.String Message = "Only numbers";
                    System.String caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each show-mode check box owns one bit of showmode: set when checked, cleared when
        /// unchecked. A call changes only that bit. Temperature is bit 0 (value 1). Humidity, Time,
        /// DayTemp, NightTemp, OutsideTemp, DHWTemp and HeatingCurve take bits 1 to 7 in that
        /// order.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Temperature.Checked)
                    SetMaskValue(1, 1, showmode);
                else
                    SetMaskValue(1, 0, showmode);
            }
        }

        /// <summary>
        /// Humidity is bit 1, value 2. Because each call is masked, toggling one box never clears
        /// another box's bit.
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked)
                    SetMaskValue(2, 2, showmode);
                else
                    SetMaskValue(2, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Time.Checked)
                    SetMaskValue(4, 4, showmode);
                else
                    SetMaskValue(4, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                    SetMaskValue(8, 8, showmode);
                else
                    SetMaskValue(8, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                    SetMaskValue(16, 16, showmode);
                else
                    SetMaskValue(16, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                    SetMaskValue(32, 32, showmode);
                else
                    SetMaskValue(32, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                    SetMaskValue(64, 64, showmode);
                else
                    SetMaskValue(64, 0, showmode);
            }
        }

        /// <summary>
        /// HeatingCurve is bit 7 (128), the last bit of the low byte.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                    SetMaskValue(128, 128, showmode);
                else
                    SetMaskValue(128, 0, showmode);
            }
        }

        /// <summary>
        /// Remote0 to Remote4 take consecutive bits 8 to 12 (256 to 4096) in the high byte of
        /// showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked)
                    SetMaskValue(256, 256, showmode);
                else
                    SetMaskValue(256, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked)
                    SetMaskValue(512, 512, showmode);
                else
                    SetMaskValue(512, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked)
                    SetMaskValue(1024, 1024, showmode);
                else
                    SetMaskValue(1024, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked)
                    SetMaskValue(2048, 2048, showmode);
                else
                    SetMaskValue(2048, 0, showmode);
            }
        }

        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                    SetMaskValue(4096, 4096, showmode);
                else
                    SetMaskValue(4096, 0, showmode);
            }
        }

        /// <summary>
        /// TPO is bit 13 (8192).
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                    SetMaskValue(8192, 8192, showmode);
                else
                    SetMaskValue(8192, 0, showmode);
            }
        }

        /// <summary>
        /// SetTemp jumps to bit 15 (32768). No handler here touches bit 14 (16384), so its value in
        /// showmode is left as it was.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                    SetMaskValue(32768, 32768, showmode);
                else
                    SetMaskValue(32768, 0, showmode);
            }
        }

        /// <summary>
        /// The number in the InstantEdit box goes into bits 8 to 11 of target 22 (mask 3840 =
        /// 0x0F00). For example "3" gives 3 &lt;&lt; 8 = 768. Values 16 to 255 produce bits above
        /// 11, outside the mask. Values of 256 or more, or negatives, make ToUInt16 throw
        /// OverflowException, and non-numeric text throws FormatException. Neither is caught in
        /// this handler.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = System.Convert.ToUInt16(System.Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue(3840, shortvalue, 22);
            }
        }

        /// <summary>
        /// LongEdit uses bits 12 to 15 of the same target 22 (mask 61440 = 0xF000), so the two knob
        /// handlers share one word without overlapping. "2" gives 8192, and 15 gives 61440, the
        /// largest that fits. 16 gives 65536, which makes ToUInt16 throw OverflowException,
        /// uncaught here.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = System.Convert.ToUInt16(System.Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(61440, shortvalue, 22);
            }
        }

        /// <summary>
        /// The quick-edit mode is a number in the high byte of quckeditmodenumber (mask 65280 =
        /// 0xFF00), shifted left by 8: None 0, Presence 1, DayNight 2, Fan 3, HeatCool 4,
        /// ChangeShowMode 5, UserPattern 6. The low byte is never changed by these handlers.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler does not read Checked, so it writes its mode whenever its button's state
            // changes, including when the button is being unchecked.
            if (allowwrite)
            {
                SetMaskValue(65280, 0, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Presence mode is number 1: 1 << 8 = 256.
                SetMaskValue(65280, 256, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(65280, 512, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Fan is mode 3: 3 × 256 = 768.
                SetMaskValue(65280, 768, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(65280, 1024, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // ChangeShowMode is mode 5: 5 × 256 = 1280.
                SetMaskValue(65280, 1280, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // 1536 is mode 6 shifted into the high byte (6 × 256). It is routed through the
                // shared shortvalue, which keeps 1536 until another handler overwrites it.
                shortvalue = 1536;
                SetMaskValue(65280, shortvalue, quckeditmodenumber);
            }
        }

        /// <summary>
        /// Parity is a two-bit code in bits 0 and 1 of serialportsettings: None 0, Even 1, Odd 2.
        /// No choice here writes 3. Text matching none of the strings writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(3, 0, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(3, 1, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(3, 2, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 2 (mask 4) of the same word: One clears it, Two sets it. The mask
        /// keeps this handler and the parity handler from overwriting each other's bits.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(4, 0, serialportsettings);
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(4, 4, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Saves the text as it was when the box gained focus, so a rejected entry can be put back.
        /// lastvalue is one field shared by both text boxes, and each Enter overwrites it.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// Acts only on Return. Every other key returns without checking or writing anything.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25.0 ^ System.Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is stored in tenths. For example 2.5 gives 25.
                        // Convert.ToInt64(double) rounds halves to even, so 1.25 → 12.5 → 12. The
                        // largest accepted value, 25, gives 250, which fits the low-byte mask 255.
                        shortvalue =  (ushort) System.Convert.ToInt64(System.Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10.0);
                        SetMaskValue(255, shortvalue, showtime);
                        // lastvalue moves only after the write, so a later rejection restores the
                        // last value that was actually sent.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.String Message = "Only number (0 -> 25)";
                        System.String caption = "Only number (0 -> 25)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                        // Puts back the text saved on Enter or after the last accepted entry, so
                        // the box never shows a value that was not written.
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // A FormatException from the parse, or any exception from the write, ends here
                // with the same range message and the same restore.
                System.String Message = "Only number (0 -> 25)";
                System.String caption = "Only number (0 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box runs the same check and write as Return, whatever key was pressed last.
        /// After an accepted Return, leaving writes the same value a second time.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same XOR range test as on Return: 0 to 25 inclusive.
                if (System.Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25.0 ^ System.Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10.0);
                    // Only the low byte of showtime (mask 255) is changed. The high byte is kept
                    // as it was.
                    SetMaskValue(255, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.String Message = "Only number (0 -> 25)";
                    System.String caption = "Only number (0 -> 25)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.String Message = "Only number (0 -> 25)";
                System.String caption = "Only number (0 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same focus-time save as the ShowTime box, into the same shared lastvalue.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }

        private void Tb_Settings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The second test here is <= 0, so zero fails as well: 0 gives true ^ true =
                    // false. The accepted range is above 0 up to 25.
                    if (System.Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25.0 ^ System.Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Tenths go into the high byte of editreturntime. 12.5 gives 125 << 8 =
                        // 32000, and 25 gives 250 << 8 = 64000, still inside a ushort. Inputs
                        // below 0.05 round to 0 tenths and write 0.
                        shortvalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10.0) << 8);
                        // Mask 65280 limits the write to the high byte, leaving the low byte of
                        // editreturntime as it was.
                        SetMaskValue(65280, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.String Message = "Only number (0,01 -> 25)";
                        System.String caption = "Only number (0,01 -> 25)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                        // On rejection, the text from the last Enter or accepted entry is restored
                        // and nothing is written.
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Parse or write failures share this message and restore. There is no separate
                // handling for the two.
                System.String Message = "Only number (0,01 -> 25)";
                System.String caption = "Only number (0,01 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(Message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

    }
}
