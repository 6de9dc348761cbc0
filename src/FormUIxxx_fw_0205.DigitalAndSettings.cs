/*
 * Event handlers for the form's digital I/O and settings controls turn each selection into a bit
 * field and hand it to SetMaskValue or SetValue together with a target value, such as 6,
 * latchstate, showmode or serialportsettings. Most handlers do nothing while allowwrite is false,
 * but the time text-box handlers never check it. The five relay handlers share one body. Whichever
 * control fires, that body rebuilds the shared fields longvalue2, longvalue3 and longvalue4 from
 * all five relay controls and writes all three. The time text boxes keep the last accepted text in
 * lastvalue and put it back when input is rejected.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
        /// <summary>
        /// Maps the DI2 latch choice onto bit 0x0200 of target 6 and, for the two logging choices,
        /// onto bit 0x0002 of latchstate. Any text other than the three listed leaves both
        /// untouched.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // "Disabled" clears only the enable bit. Bit 0x0002 in latchstate keeps whatever
                // level was last written.
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0200, 0x0000, 6);
                }
                // Both logging choices set the same enable bit 0x0200 and differ only in bit
                // 0x0002 of latchstate: set for Log(1), cleared for Log(0).
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    SetMaskValue(0x0002, 0x0002, latchstate);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    SetMaskValue(0x0002, 0x0000, latchstate);
                }
            }
        }

        /// <summary>
        /// Works like the DI2 handler but uses bit 0x0400 of target 6. No level bit is written, so
        /// only "Disabled" and "Log(1)" have an effect.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    SetMaskValue(0x0400, 0x0000, 6);
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0400, 0x0400, 6);
                }
            }
        }

        /// <summary>
        /// This body is repeated word for word in the DO1 start, DO2 offline, DO2 start and
        /// wait-time handlers. Changing any one of the five relay controls therefore recomputes and
        /// writes the whole relay configuration from the current text of all five. A change to the
        /// bit layout must be made in all five copies.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Holds the form's monitor while the shared longvalue fields and the
                // shortvalue-free writes are done. The time text-box handlers take the same lock.
                // Monitor is re-entrant for the thread that owns it.
                Monitor.Enter(this);
                try
                {
                    // The wait time sits in bits 8–15 of longvalue3: the old byte is cleared and
                    // the parsed number is shifted in. For example, "5" gives 0x0500. Non-numeric
                    // or empty text makes Convert.ToInt64 throw before any field changes, so
                    // nothing is written and the catch shows its message.
                    longvalue3 = longvalue3 & ~0x0000FF00L;
                    longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text)<<8;

                    // Bit 0x0100 of longvalue2 says whether DO1 has an offline action at all. Bit
                    // 0 of longvalue3 holds the relay level for that action. "None" clears the
                    // enable bit but leaves bit 0 of longvalue3 as it was.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        // Relay On puts 1 in bit 0 of longvalue3. The Relay Off branch below puts
                        // 0 there, with the enable bit set in both cases.
                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 0;
                    }

                    // Same scheme for DO2, one bit higher: enable bit 0x0200 in longvalue2 and
                    // level bit 0x0002 in longvalue3.
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 0;
                    }

                    // The start action lives in longvalue4. Bit 0 enables the DO1 start action and
                    // bit 8 (0x0100) holds its relay level. "None" clears only the enable bit.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000100;
                    }
                    // Relay Off sets the enable bit and clears the level bit. For example, if the
                    // field held 0x0101 before, it now ends in 0x0001.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    // DO2 uses enable bit 1 (0x0002) and level bit 9 (0x0200) of longvalue4. For
                    // example, DO1 Relay Off and DO2 Relay On give low bits 0x0203, with higher
                    // bits unchanged.
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    // The two whole values go out first, then only the two offline-enable bits of
                    // longvalue2. That last write uses mask 0x0300 on latchstate and leaves bit
                    // 0x0002 as the DI2 latch handler set it.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    // Reached mainly when the wait-time text does not parse. Every field
                    // assignment comes after that parse, so the shared fields are still as they
                    // were.
                    String message = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult showresult;
                    showresult = MessageBox.Show(message, caption, button);
                }
                // The monitor is released after the catch block, so it is released whether or not
                // parsing failed.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same rebuild as the DO1 offline handler, fired when the DO1 start choice changes. DO1
        /// start and the other four choices are read again from their controls, not from the event.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & ~0x0000FF00L;
                    // Example: wait time "12" becomes 0x0C00 in bits 8–15 of longvalue3. Bits 0
                    // and 1 keep the offline relay levels set below.
                    longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 0;
                    }

                    // The start-action bits of longvalue4 are rebuilt even though only this
                    // control changed, because each handler writes the full set.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    // Only bits 8 and 9 of latchstate are affected. A value with DO1 enabled and
                    // DO2 "None" writes 0x0100 under mask 0x0300.
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    String message = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult showresult;
                    showresult = MessageBox.Show(message, caption, button);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Fired for the DO2 offline choice. It repeats the full rebuild, so DO1's settings are
        /// rewritten too, unchanged unless their controls differ from what was last written.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & ~0x0000FF00L;
                    // The wait-time byte is refreshed here as well. Editing only the DO2 offline
                    // action still resends the wait time from its combo box.
                    longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 0;
                    }

                    // This is the branch that reflects the control that fired this handler: DO2
                    // enable bit 0x0200 in longvalue2 and level bit 0x0002 in longvalue3.
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    // The order of the three writes matches the other relay handlers: relaystate,
                    // then relaystart, then the masked latchstate bits.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    String message = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult showresult;
                    showresult = MessageBox.Show(message, caption, button);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Fired for the DO2 start choice. The body is the same rebuild, and the DO2 start bits (1
        /// and 9 of longvalue4) are the ones this control changes.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & ~0x0000FF00L;
                    // A parse failure here shows "Only numbers" even though the changed control is
                    // the DO2 start combo, because the wait-time text is parsed first.
                    longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000200;
                    }
                    // Relay Off sets enable bit 0x0002 and clears level bit 0x0200. For example,
                    // 0x0202 becomes 0x0002.
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    String message = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult showresult;
                    showresult = MessageBox.Show(message, caption, button);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Fired when the wait-time combo changes. Besides the new byte in bits 8–15 of longvalue3,
        /// it resends both offline and start configurations.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & ~0x0000FF00L;
                    // Convert.ToInt64 reads the text, so an entry such as "30" becomes 0x1E00
                    // after the shift.
                    longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 1;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000100L;
                        longvalue2 = longvalue2 | 0x00000100;

                        longvalue3 = longvalue3 & ~0x00000001L;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 2;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x00000200L;
                        longvalue2 = longvalue2 | 0x00000200;

                        longvalue3 = longvalue3 & ~0x00000002L;
                        longvalue3 = longvalue3 | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000001L;
                        longvalue4 = longvalue4 | 0x00000001;

                        longvalue4 = longvalue4 & ~0x00000100L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x00000002L;
                        longvalue4 = longvalue4 | 0x00000002;

                        longvalue4 = longvalue4 & ~0x00000200L;
                        longvalue4 = longvalue4 | 0x00000000;
                    }

                    // All three writes happen only when parsing succeeded. A failed parse writes
                    // none of them.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    // The message text is the same in all five relay handlers, whichever control
                    // fired.
                    String message = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult showresult;
                    showresult = MessageBox.Show(message, caption, button);
                }
                Monitor.Exit(this);
            }
        }

        //******************************************* Settings
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            // Each ShowMode checkbox owns one bit of showmode: Temperature 0x0001, Humidity
            // 0x0002, Time 0x0004, DayTemp 0x0008, NightTemp 0x0010, OutsideTemp 0x0020, DHWTemp
            // 0x0040, HeatingCurve 0x0080, Remote0–Remote4 0x0100–0x1000, TPO 0x2000 and SetTemp
            // 0x8000. Checked sets the bit and unchecked clears it, leaving the other bits to
            // SetMaskValue's mask.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Temperature.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, showmode);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            // Humidity is bit 1. Unchecking writes 0 under mask 0x0002.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, showmode);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            // Time is bit 2 of showmode.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, showmode);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            // DayTemp is bit 3 of showmode.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, showmode);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            // NightTemp is bit 4 of showmode.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, showmode);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            // OutsideTemp is bit 5 of showmode.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, showmode);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            // DHWTemp is bit 6 of showmode.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, showmode);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            // HeatingCurve is bit 7, the last bit of the low byte.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, showmode);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            // The Remote checkboxes take consecutive bits starting at bit 8: Remote0 0x0100, and
            // so on up to Remote4 at bit 12.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked)
                {
                    SetMaskValue(0x0100, 0x0100, showmode);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked)
                {
                    SetMaskValue(0x0200, 0x0200, showmode);
                }
                else
                {
                    SetMaskValue(0x0200, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            // Remote2 is bit 10 (0x0400) of showmode.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked)
                {
                    SetMaskValue(0x0400, 0x0400, showmode);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked)
                {
                    SetMaskValue(0x0800, 0x0800, showmode);
                }
                else
                {
                    SetMaskValue(0x0800, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            // Remote4 is bit 12 (0x1000), the highest Remote bit.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                {
                    SetMaskValue(0x1000, 0x1000, showmode);
                }
                else
                {
                    SetMaskValue(0x1000, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            // TPO is bit 13 (0x2000).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                {
                    SetMaskValue(0x2000, 0x2000, showmode);
                }
                else
                {
                    SetMaskValue(0x2000, 0x0000, showmode);
                }
            }
        }
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            // SetTemp uses bit 15 (0x8000). No handler in this file writes bit 14 (0x4000) of
            // showmode.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    SetMaskValue(0x8000, 0x8000, showmode);
                }
                else
                {
                    SetMaskValue(0x8000, 0x0000, showmode);
                }
            }
        }


        /// <summary>
        /// Puts the InstantEdit number into bits 8–11 of target 22 through the shared shortvalue
        /// field. For example, "3" gives 0x0300 under mask 0x0F00. There is no try/catch here, so
        /// non-numeric text lets Convert's exception leave the handler.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The shift is done on a 64-bit value and narrowed afterwards. Convert.ToUInt16
                // throws OverflowException if the shifted number is negative or above 65535.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue(0x0F00, shortvalue, 22);
            }
        }

        /// <summary>
        /// Puts the LongEdit number into bits 12–15 of the same target 22, beside InstantEdit's
        /// bits 8–11. For example, "2" gives 0x2000 under mask 0xF000.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(0xF000, shortvalue, 22);
            }
        }


        /// <summary>
        /// Each QuickEditMode radio button writes a mode code into the high byte of
        /// quckeditmodenumber: None 0x00, PresenceMode 0x01, DayNightMode 0x02, Fan 0x03,
        /// HeatCoolMode 0x04, ChangeShowMode 0x05, UserPatternMode 0x06. The low byte is outside
        /// mask 0xFF00.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0000, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0100, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0200, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0300, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0400, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0500, quckeditmodenumber);
            }
        }

        /// <summary>
        /// Gives the same result as the other radio handlers, code 0x06 in the high byte, but goes
        /// through the shared shortvalue field.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = 0x0600;
                SetMaskValue(0xFF00, shortvalue, quckeditmodenumber);
            }
        }

        /// <summary>
        /// Parity is a two-bit code in bits 0–1 of serialportsettings: None 0, Even 1, Odd 2. Code
        /// 3 is never written here.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(0x0003, 0x0000, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(0x0003, 0x0001, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(0x0003, 0x0002, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 2 (0x0004) of serialportsettings: 0 for One, 1 for Two. The parity
        /// bits sit outside the mask and keep their value.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(0x0004, 0x0000, serialportsettings);
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(0x0004, 0x0004, serialportsettings);
                }
            }
        }

        //***Parameter Time Settings ***************************************************************************
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            // Records the text on focus so a rejected entry can be put back. lastvalue is one
            // field shared with the EditReturnTime box. Each box refreshes it on Enter, so it
            // holds the text of the box that last gained focus or last accepted a value.
            lastvalue = Tb_Settings_ShowTime.Text;
        }
        /// <summary>
        /// Commits the ShowTime text only when the key pressed is Enter. Other keys do nothing.
        /// allowwrite is not checked here.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts 0 ≤ x ≤ 25. A value below 0 makes both sides true, and one
                    // above 25 makes both false, so both fail. The text is parsed with the current
                    // culture's number format, and NaN fails both tests.
                    if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // The time is stored in tenths in the low byte. For example, 2.5 gives 25
                        // (0x19), and 25 gives 250, which still fits in 0x00FF. Convert.ToInt64
                        // rounds to the nearest integer, halves to even, so 0.25 becomes 2.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                        SetMaskValue(0x00FF, shortvalue, showtime);
                        // lastvalue is updated only after the write, so a later rejection restores
                        // this accepted text.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers land here: show the message, then put the previous
                        // good text back.
                        String message = "Only number (0 -> 25)";
                        String caption = "Only number (0 -> 25)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult showresult;
                        showresult = MessageBox.Show(message, caption, button);
                        Tb_Settings_ShowTime.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 25)";
                String caption = "Only number (0 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult showresult;
                showresult = MessageBox.Show(message, caption, button);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same validation and write when focus leaves the box, without any key check. A
        /// value already committed with Enter is written again on leave.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0–25 range test as the KeyDown handler. For example, "-1" and "30" are both
                // rejected and replaced by lastvalue.
                if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))
                {
                    Monitor.Enter(this);
                    // Same tenths scaling into the low byte of showtime. For example, "7" gives 70
                    // (0x46).
                    shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                    SetMaskValue(0x00FF, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 25)";
                    String caption = "Only number (0 -> 25)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult showresult;
                    showresult = MessageBox.Show(message, caption, button);
                    Tb_Settings_ShowTime.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 25)";
                String caption = "Only number (0 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult showresult;
                showresult = MessageBox.Show(message, caption, button);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the EditReturnTime text on focus into the same lastvalue field the ShowTime box
        /// uses.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }
        /// <summary>
        /// Commits EditReturnTime on the Enter key. Unlike ShowTime, the value goes into the high
        /// byte of its target.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The second test here is <= 0, so the accepted range is 0 < x ≤ 25, and 0
                    // itself is rejected.
                    if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Tenths are shifted into bits 8–15. For example, 1.5 gives 15, then
                        // 0x0F00, and 25 gives 250, then 0xFA00. An entry of 0,01 becomes 0.1
                        // tenths, which rounds to 0.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                        SetMaskValue(0xFF00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input restores the last accepted text. Nothing is written
                        // in this branch.
                        String message = "Only number (0,01 -> 25)";
                        String caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult showresult;
                        showresult = MessageBox.Show(message, caption, button);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // A parse failure shows the same message as an out-of-range value and restores
                // lastvalue.
                String message = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult showresult;
                showresult = MessageBox.Show(message, caption, button);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

    }
}
