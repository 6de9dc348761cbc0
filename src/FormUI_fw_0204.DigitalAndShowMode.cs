/*
 * Turns edits on the digital-I/O and display-settings controls into bit-field writes. Most
 * handlers pack one control's choice into a mask and value for SetMaskValue; the relay handlers
 * instead rebuild whole words for SetValue. The four relay-action combo boxes and the wait-time
 * box run one shared rebuild, copied into each handler, that reads all five controls and
 * recomputes longvalue2, longvalue3 and longvalue4 before sending them. The combo-box, check-box
 * and radio-button handlers write only while allowwrite is true; the text-box handlers do not test
 * it. The text boxes save their text in lastvalue on Enter and put it back after rejected input.
 */
using System;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {
        /// <summary>
        /// Maps the DI2 latch choice onto two bits. Mask 512 under target 6 turns the latch on or
        /// off. For Log(1) or Log(0), mask 2 under latchstate chooses the level, 2 or 0. Disabled
        /// clears 512 but leaves the level bit as it was, and text other than the three listed
        /// writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is not true, a selection change passes through without any write.
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(512, 0, 6);
                }

                // Enable and level go out as two separate SetMaskValue calls, so switching from
                // Log(0) to Log(1) resends 512 unchanged and moves the level from 0 to 2.
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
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
        /// Uses the same enable pattern as DI2, but on bit 1024 under target 6 and with no level
        /// bit. Only Disabled (value 0) and Log(1) (value 1024) are handled, so any other text
        /// leaves the target untouched.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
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
        /// Rebuilds the relay configuration from all five relay controls, not only the one that
        /// changed; the other relay handlers and the wait-time handler run the same body.
        /// longvalue3 holds the wait time in bits 8–15 and the offline relay levels in bits 0–1.
        /// longvalue2 holds the offline enable flags 256 and 512, and longvalue4 holds the start
        /// enable flags 1 and 2 with the start levels 256 and 512. The words are fields, so bits
        /// not touched here keep their earlier values between calls.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Holds the form's monitor through the rebuild and the three writes, so other code
                // locking on this form instance waits. The Exit sits after the catch, so it runs
                // whether the try completed or the catch showed its message.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Clearing 65280 (0xFF00) first makes the new wait time replace the old one
                    // rather than merge with it. Example: longvalue3 = 0x0A03 with wait time 5
                    // gives 0x0003, then 0x0503.
                    longvalue3 = longvalue3 & ~65280;

                    // Non-numeric text throws here, before any relay bit is set or any value is
                    // sent. The catch then shows its message, and the wait field cleared just
                    // above stays cleared in longvalue3 until the next pass that succeeds.
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    // For the offline action, None clears enable bit 256 in longvalue2 and leaves
                    // level bit 1 of longvalue3 as it was. Relay On and Relay Off both set the
                    // enable bit and differ only in the level, 1 or 0.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 1;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 0;
                    }

                    // DO2 uses the next bit up in each word: enable 512 in longvalue2 and level 2
                    // in longvalue3.
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 2;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 0;
                    }

                    // The start action reverses the layout: in longvalue4 the low bits 1 and 2 are
                    // the enable flags and 256 and 512 are the levels. Relay Off still sets enable
                    // bit 1 and only drops level 256 to 0. None clears bit 1 and keeps 256.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 256;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 0;
                    }

                    // Example for DO2: Relay On turns longvalue4 = 0 into 2, then 514. A later
                    // Relay Off keeps 2 set and clears 512, leaving 2.
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 512;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 0;
                    }

                    // longvalue3 and longvalue4 are sent whole; of longvalue2 only the offline enable
                    // bits go to latchstate.
                    SetValue(longvalue3, relaystate);
                    // The start word goes out after the relay-state word, and both go out before
                    // the latch bits, in that order on every pass that gets this far.
                    SetValue(longvalue4, relaystart);
                    // Example: with DO1 offline on Relay On and DO2 on None, bits 8–9 of
                    // longvalue2 hold 256, so value 256 is passed under mask 0x0300. Any other
                    // latchstate bits lie outside the mask passed.
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception ex)
                {
                    // Any exception in the try lands here and shows the same text. That includes a
                    // FormatException from wait-time text that Convert.ToInt64 cannot parse and
                    // anything the three write calls throw.
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Changing the DO1 start choice runs the full shared rebuild, so the offline and wait
        /// settings are resent with it.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // This body must stay identical to its four copies. A layout change made in
                    // one handler and not the others would make the sent words depend on which
                    // control was touched last.
                    longvalue3 = longvalue3 & ~65280;

                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 1;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 2;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 256;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 512;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 0;
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// On a DO2 offline change, the shared rebuild recomputes DO2's enable bit 512 and level
        /// bit 2 together with every other relay bit.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Same wait-time clear-and-insert as the other copies; a parse failure here
                    // also leaves the field cleared in memory.
                    longvalue3 = longvalue3 & ~65280;

                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 1;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 2;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 256;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 512;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 0;
                    }
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// On a DO2 start change, the full rebuild also resends the offline and wait settings,
        /// which stay the same as long as their controls have not moved.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The wait time is repacked first here as well, so every relay handler depends
                    // on Cb_Digital_WaitTime holding a number.
                    longvalue3 = longvalue3 & ~65280;

                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 1;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 2;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 256;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 512;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 0;
                    }
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// A wait-time change runs the same rebuild, so the new wait time goes out together with
        /// the current offline and start choices of both relays. Example: text 12 gives 12 &lt;&lt;
        /// 8 = 3072 in bits 8–15 of longvalue3.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // If the new wait-time text fails to parse, the catch shows "Only numbers" and
                    // none of the three words is sent.
                    longvalue3 = longvalue3 & ~65280;

                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 1;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~256;
                        longvalue2 = longvalue2 | 256;

                        longvalue3 = longvalue3 & ~1;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 2;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~512;
                        longvalue2 = longvalue2 | 512;

                        longvalue3 = longvalue3 & ~2;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 256;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~1;
                        longvalue4 = longvalue4 | 1;

                        longvalue4 = longvalue4 & ~256;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 512;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~2;
                        longvalue4 = longvalue4 | 2;

                        longvalue4 = longvalue4 & ~512;
                        longvalue4 = longvalue4 | 0;
                    }
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Each show-mode check box owns one bit of showmode and writes it alone, using that bit as
        /// the mask: checked sends the bit, unchecked sends 0. Across this file the bits run from 1
        /// through 8192 and then 32768; no handler here writes 16384.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Checking and unchecking send the same mask, so only this bit can change and the
                // other show-mode bits stay outside the call.
                if (Chb_Settings_ShowMode_Temperature.Checked == true)
                {
                    // showmode
                    SetMaskValue(1, 1, showmode);
                }
                else
                {
                    SetMaskValue(1, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked == true)
                {
                    // showmode
                    SetMaskValue(2, 2, showmode);
                }
                else
                {
                    SetMaskValue(2, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Time takes bit 4, the third bit of the sequence that starts with Temperature 1 and
        /// Humidity 2.
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Time.Checked == true)
                {
                    // showmode
                    SetMaskValue(4, 4, showmode);
                }
                else
                {
                    SetMaskValue(4, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked == true)
                {
                    // showmode
                    SetMaskValue(8, 8, showmode);
                }
                else
                {
                    SetMaskValue(8, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked == true)
                {
                    // showmode
                    SetMaskValue(16, 16, showmode);
                }
                else
                {
                    SetMaskValue(16, 0, showmode);
                }
            }
        }
        /// <summary>
        /// OutsideTemp takes bit 32, after DayTemp 8 and NightTemp 16.
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked == true)
                {
                    // showmode
                    SetMaskValue(32, 32, showmode);
                }
                else
                {
                    SetMaskValue(32, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked == true)
                {
                    // showmode
                    SetMaskValue(64, 64, showmode);
                }
                else
                {
                    SetMaskValue(64, 0, showmode);
                }
            }
        }
        /// <summary>
        /// HeatingCurve takes 128, the top bit of the low byte; the Remote boxes start the high
        /// byte.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked == true)
                {
                    // showmode
                    SetMaskValue(128, 128, showmode);
                }
                else
                {
                    SetMaskValue(128, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Remote0 through Remote4 take the consecutive bits 256, 512, 1024, 2048 and 4096.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked == true)
                {
                    // showmode
                    SetMaskValue(256, 256, showmode);
                }
                else
                {
                    SetMaskValue(256, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked == true)
                {
                    // showmode
                    SetMaskValue(512, 512, showmode);
                }
                else
                {
                    SetMaskValue(512, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked == true)
                {
                    // showmode
                    SetMaskValue(1024, 1024, showmode);
                }
                else
                {
                    SetMaskValue(1024, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked == true)
                {
                    // showmode
                    SetMaskValue(2048, 2048, showmode);
                }
                else
                {
                    SetMaskValue(2048, 0, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked == true)
                {
                    // showmode
                    SetMaskValue(4096, 4096, showmode);
                }
                else
                {
                    SetMaskValue(4096, 0, showmode);
                }
            }
        }
        /// <summary>
        /// TPO takes 8192, the last bit of the contiguous run from 1.
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_TPO.Checked == true)
                {
                    // showmode
                    SetMaskValue(8192, 8192, showmode);
                }
                else
                {
                    SetMaskValue(8192, 0, showmode);
                }
            }
        }
        /// <summary>
        /// SetTemp takes 32768 (bit 15), skipping 16384.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked == true)
                {
                    // showmode
                    SetMaskValue(32768, 32768, showmode);
                }
                else
                {
                    SetMaskValue(32768, 0, showmode);
                }
            }
        }
        /// <summary>
        /// InstantEdit is a 4-bit field in bits 8–11, since mask 3840 is 0x0F00. Example: text 3
        /// gives 3 &lt;&lt; 8 = 768. Non-numeric text throws from Convert.ToInt64, and with no try
        /// here the handler ends without writing.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // shortvalue is a field, so it keeps this packed value after the call until
                // another handler overwrites it.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue(3840, shortvalue, settings);
            }
        }
        /// <summary>
        /// LongEdit is the next 4-bit field, bits 12–15 under mask 61440 (0xF000). Text 4 gives
        /// 16384. Text 16 gives 65536, which Convert.ToUInt16 rejects with an OverflowException
        /// before SetMaskValue runs.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(61440, shortvalue, settings);
            }
        }


        /// <summary>
        /// Quick-edit mode is a number in the high byte of quckeditmodenumber, mask 65280: None 0,
        /// PresenceMode 256 (1), DayNIghtMode 512 (2), Fan 768 (3), HeatCoolMode 1024 (4),
        /// ChangeShowMode 1280 (5), UserPatternMode 1536 (6). These handlers do not test Checked,
        /// so each writes its value whenever its CheckedChanged fires, including when its button is
        /// being unchecked.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(65280, 0, quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(65280, 256, quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(65280, 512, quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(65280, 768, quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(65280, 1024, quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(65280, 1280, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Unlike its siblings, this handler passes its constant through the shortvalue field,
        /// which then holds 1536 until the next handler sets it.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                shortvalue = 1536;
                SetMaskValue(65280, shortvalue, quckeditmodenumber);
            }
        }


        /// <summary>
        /// Parity takes bits 0–1 of serialportsettings: None 0, Even 1, Odd 2. Value 3 is never
        /// sent, and any other text writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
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
        /// Stop bits use bit 2 alone (mask 4): One clears it and Two sets it, leaving the parity
        /// bits outside this mask.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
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
        /// Saves the text on focus so a rejected entry can be put back. lastvalue is one field
        /// shared with the edit-return-time box, which works only because each box overwrites it on
        /// its own Enter.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }
        private void Tb_Settings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR accepts exactly 0 to 25. Text 30 gives false ^ false and -1 gives
                    // true ^ true, so both are rejected; 0 and 25 give true ^ false and pass.
                    if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                    {

                        // The monitor is held only around the write and the lastvalue update.
                        System.Threading.Monitor.Enter(this);
                        // Stores tenths in the low byte under mask 255: 2.5 becomes 25 and 25
                        // becomes 250, still under 256. Convert.ToInt64 rounds to the nearest
                        // whole number, so 1.26 gives 13.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                        SetMaskValue(255, shortvalue, showtime);
                        // lastvalue changes only after the write, so a later rejection restores
                        // the last value that was sent.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25)";
                        string caption = "Only number (0 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Out-of-range input puts back the saved text, and nothing is written.
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }

                }
            }
            catch (Exception ex)
            {
                // A parse failure, such as letters or an empty box, lands here and also restores
                // lastvalue.
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;

            }
        }
        /// <summary>
        /// Applies the same check and write as the Return path when the box loses focus. Leaving
        /// after pressing Return therefore sends the same value a second time.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                    SetMaskValue(255, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25)";
                    string caption = "Only number (0 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Leaving with out-of-range text restores the saved value, so focus moves on
                    // with the old text shown and nothing sent.
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }


        /// <summary>
        /// Same save-on-focus step as the show-time box, writing into the shared lastvalue.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }
        /// <summary>
        /// Commits on Return, like the show-time box. The lower test here is &lt;= 0, so 0 is
        /// rejected (true ^ true) while any positive value up to 25 passes.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Tenths go in the high byte. Example: 2.5 becomes 25, then 25 << 8 = 6400
                        // under mask 65280; 25 becomes 250, then 64000, which still fits the
                        // ushort.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                        SetMaskValue(65280, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A rejected value restores the saved text and sends nothing.
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
    }
}
