/*
 * Turns edits in the digital I/O, relay, display and settings controls into bit-field updates.
 * Each handler passes a mask and the bits within it to SetMaskValue with a target word
 * (latchenable, latchstate, showmode, settings, quckeditmodenumber, serialportsettings, showtime,
 * editreturntime). The relay handlers instead rebuild the cached words longvalue2, longvalue3 and
 * longvalue4 from all five relay-related combo boxes and send them through SetValue and
 * SetMaskValue. Every combo box, check box and radio button handler is gated by allowwrite; the
 * text box handlers are not. The relay handlers and the text box writes hold the form's monitor
 * while they rebuild and send. The text boxes keep their last good text in the shared lastvalue
 * field and restore it when input fails to parse or is out of range.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI_fw_0138 : Form
    {
        /// <summary>
        /// DI2 latch choice: "Disabled" clears bit 0x200 of latchenable. "Log(1)" and "Log(0)" both
        /// set that bit, then write 1 or 0 into bit 0x2 of latchstate. Text that matches none of
        /// the three strings writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false this handler returns without writing, as do all the combo
            // box, check box and radio button handlers in this class.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x200, 0x0, latchenable);
                }

                // The checks are separate ifs rather than else-ifs, but the strings are distinct,
                // so at most one branch runs.
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x200, 0x200, latchenable);
                    SetMaskValue(0x2, 0x2, latchstate);
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x200, 0x200, latchenable);
                    SetMaskValue(0x2, 0x0, latchstate);
                }
            }
        }

        /// <summary>
        /// PUSH latch uses bit 0x400 of latchenable. Only "Disabled" and "Log(1)" are matched here,
        /// and neither branch touches latchstate.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    SetMaskValue(0x400, 0x0, latchenable);
                }

                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    SetMaskValue(0x400, 0x400, latchenable);
                }
            }
        }

        /// <summary>
        /// Rebuilds all relay words from the current text of the DO1/DO2 offline-action, DO1/DO2
        /// start-action and wait-time boxes. The handler does not depend on which control fired, so
        /// the four handlers below run the same body. Layout: longvalue3 bits 8–15 hold the wait
        /// time and bits 0/1 the DO1/DO2 offline on/off. longvalue2 bits 8/9 flag an offline action
        /// for DO1/DO2. longvalue4 bits 0/1 flag a start action and bits 8/9 hold its on/off.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Holds the form's monitor while the shared long fields are rewritten and sent, so
                // other code locking on the same form cannot interleave with the rebuild.
                Monitor.Enter(this);
                try
                {
                    // -65281L is ~0xFF00, so this clears bits 8–15 before the wait time is ORed
                    // in. For example, wait time text "5" gives 5 << 8 = 0x500.
                    longvalue3 &= -65281L;
                    // Parsing comes first, so text that is not a whole number throws here, before
                    // any relay bit changes and before anything is sent. Bits 8–15 of longvalue3
                    // were already cleared by the line above and stay cleared in that case.
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    // -257L is ~0x100. "None" clears the DO1 offline flag in longvalue2 and leaves
                    // bit 0 of longvalue3 at its previous value.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 0x0;
                    }

                    // "Relay On" sets the flag 0x100 in longvalue2 and writes 1 into bit 0 of
                    // longvalue3; -2L is ~1.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 1L;

                    }

                    // "Relay Off" sets the same flag as "Relay On" and differs only by writing 0
                    // into bit 0 of longvalue3.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 0x0L;
                    }
                    
                    // DO2 mirrors DO1 one bit higher: flag 0x200 in longvalue2 (-513L is ~0x200)
                    // and on/off in bit 1 of longvalue3 (-3L is ~2).
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 2L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 0x0L;
                    }


                    // Start actions go into longvalue4. Bit 0 is set for "Relay On" and "Relay
                    // Off" and cleared for "None"; bit 8 (0x100) holds on/off. "None" leaves bit 8
                    // as it was.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 256L;
                    }

                    // "Relay Off" keeps bit 0 set and clears bit 8, so the start word can express
                    // "act, switching off" as opposed to no action.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 0x0;
                    }

                    // DO2 start uses bit 1 as the flag and bit 9 (0x200) as on/off, with the same
                    // None/On/Off rules as DO1.
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 512L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 0x0L;
                    }

                    // Worked case: wait time 5, DO1 offline "Relay On", DO2 offline "None", both
                    // start actions "None". longvalue3 gets 0x0501 (assuming bit 1 was clear
                    // before), longvalue2 gets 0x0100, and longvalue4 has bits 0 and 1 cleared.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    // Only bits 8–9 of longvalue2 are passed, under mask 0x0300. The DI2 latch
                    // handler writes to the same latchstate target under mask 0x2.
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);

                }
                catch (Exception)
                {
                    // Any exception in the try lands here, including ones from SetValue or
                    // SetMaskValue, not just a failed wait-time parse, and shows the same "Only
                    // numbers" box.
                    const string message = "Only numbers";
                    const string caption = "Only numbers";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                }
                // Exit comes after a catch that takes every Exception, so the monitor is released
                // on both the normal and the failed-parse paths.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body as the DO1 offline handler: rebuilds longvalue2, longvalue3 and longvalue4
        /// from all five boxes and sends them under the form's monitor.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // Clears and refills wait-time bits 8–15 first; a non-numeric wait time throws
                    // here before any relay bits are touched.
                    longvalue3 &= -65281L;
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 0x0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 1L;

                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 0x0L;
                    }
                    
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 2L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 0x0L;
                    }


                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 256L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 0x0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 512L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 0x0L;
                    }


                    // Same send order as above: relaystate word, relaystart word, then bits 8–9 of
                    // longvalue2 into latchstate.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    const string message = "Only numbers";
                    const string caption = "Only numbers";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body as the DO1 offline handler, triggered by the DO2 offline box.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // Wait-time bits 8–15 are rewritten on every relay change, so an invalid wait
                    // time also blocks DO2 edits until it is corrected.
                    longvalue3 &= -65281L;
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 0x0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 1L;

                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 2L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 0x0L;
                    }


                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 256L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 0x0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 512L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 0x0L;
                    }


                    // Sends the rebuilt words in the same order as the other relay handlers.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    const string message = "Only numbers";
                    const string caption = "Only numbers";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body as the DO1 offline handler, triggered by the DO2 start box.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // As in the other relay handlers, wait time is parsed before the relay bits
                    // are rebuilt.
                    longvalue3 &= -65281L;
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 0x0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 1L;

                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 2L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 0x0L;
                    }


                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 256L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 0x0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 512L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 0x0L;
                    }


                    // Same three sends as the other relay handlers.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    const string message = "Only numbers";
                    const string caption = "Only numbers";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body again, triggered by the wait-time box itself. A change of wait time also
        /// resends both relay words and the latchstate bits.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    longvalue3 &= -65281L;
                    // Wait time "10" gives 0x0A00 in bits 8–15 of longvalue3.
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 0x0;
                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 1L;

                    }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -257L;
                        longvalue2 |= 256L;

                        longvalue3 &= -2L;
                        longvalue3 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 2L;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= -513L;
                        longvalue2 |= 512L;

                        longvalue3 &= -3L;
                        longvalue3 |= 0x0L;
                    }


                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 256L;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -2L;
                        longvalue4 |= 1L;

                        longvalue4 &= -257L;
                        longvalue4 |= 0x0;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x0L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 512L;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= -3L;
                        longvalue4 |= 0x2;

                        longvalue4 &= -513L;
                        longvalue4 |= 0x0L;
                    }


                    // Same send order as the other relay handlers.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {
                    const string message = "Only numbers";
                    const string caption = "Only numbers";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each show-mode check box owns one bit of showmode: Temperature 0x1, Humidity 0x2, Time
        /// 0x4, DayTemp 0x8, NightTemp 0x10, OutsideTemp 0x20, DHWTemp 0x40, HeatingCurve 0x80,
        /// Remote0–Remote4 0x100–0x1000, TPO 0x2000, SetTemp 0x8000. Checked passes the bit and
        /// unchecked passes 0 under the same mask. No handler here uses 0x4000.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Temperature.Checked)
                {
                    SetMaskValue(0x1, 0x1, showmode);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Humidity: bit 0x2 of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(0x2, 0x2, showmode);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Time: bit 0x4.
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x4, 0x4, showmode);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// DayTemp: bit 0x8.
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                {
                    SetMaskValue(0x8, 0x8, showmode);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// NightTemp: bit 0x10.
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                {
                    SetMaskValue(0x10, 0x10, showmode);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// OutsideTemp: bit 0x20.
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                {
                    SetMaskValue(0x20, 0x20, showmode);
                }
                else
                {
                    SetMaskValue(0x20, 0x0, showmode);
                }
            }
            
        }
        /// <summary>
        /// DHWTemp: bit 0x40.
        /// </summary>
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                {
                    SetMaskValue(0x40, 0x40, showmode);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// HeatingCurve: bit 0x80.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                {
                    SetMaskValue(0x80, 0x80, showmode);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, showmode);
                }
            }
            
        }

        /// <summary>
        /// Remote0 starts the remote run at bit 0x100; Remote1 to Remote4 each use the next bit up.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked)
                {
                    SetMaskValue(0x100, 0x100, showmode);
                }
                else
                {
                    SetMaskValue(0x100, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked)
                {
                    SetMaskValue(0x200, 0x200, showmode);
                }
                else
                {
                    SetMaskValue(0x200, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked)
                {
                    SetMaskValue(0x400, 0x400, showmode);
                }
                else
                {
                    SetMaskValue(0x400, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked)
                {
                    SetMaskValue(0x800, 0x800, showmode);
                }
                else
                {
                    SetMaskValue(0x800, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                {
                    SetMaskValue(0x1000, 0x1000, showmode);
                }
                else
                {
                    SetMaskValue(0x1000, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// TPO: bit 0x2000.
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                {
                    SetMaskValue(0x2000, 0x2000, showmode);
                }
                else
                {
                    SetMaskValue(0x2000, 0x0, showmode);
                }
            }
            
        }

        /// <summary>
        /// SetTemp skips 0x4000 and uses bit 0x8000.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    SetMaskValue(0x8000, 0x8000, showmode);
                }
                else
                {
                    SetMaskValue(0x8000, 0x0, showmode);
                }
            }
            
        }

        /// <summary>
        /// InstantEdit is shifted into bits 8–11 of settings under mask 0x0F00; for example, "3"
        /// gives 0x0300. No catch surrounds these conversions. Non-numeric text makes
        /// Convert.ToInt64 throw, and a shifted result above 65535 (e.g. 256 &lt;&lt; 8) makes
        /// Convert.ToUInt16 throw. A value of 16 gives 0x1000, which lies outside the 0x0F00 mask.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The result goes through the shared shortvalue field before being passed on.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue(0x0F00, shortvalue, settings);
            }
            
        }

        /// <summary>
        /// LongEdit is shifted into bits 12–15 under mask 0xF000; for example, "4" gives 0x4000. A
        /// value of 16 gives 0x10000, which does not fit a UInt16, so Convert.ToUInt16 throws.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(0xF000, shortvalue, settings);
            }
            
        }

        /// <summary>
        /// Quick-edit radio buttons put a mode number in the high byte of quckeditmodenumber: None
        /// 0, PresenceMode 1, DayNightMode 2, Fan 3, HeatCoolMode 4, ChangeShowMode 5,
        /// UserPatternMode 6. The handlers do not read Checked, and CheckedChanged also fires when
        /// a button is cleared. Switching modes therefore runs two handlers, and whichever runs
        /// last decides the stored value.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mode 1 in the high byte: 0x100.
                SetMaskValue(0xFF00, 0x100, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mode 2: 0x200.
                SetMaskValue(0xFF00, 0x200, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mode 3: 0x300.
                SetMaskValue(0xFF00, 0x300, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mode 4: 0x400.
                SetMaskValue(0xFF00, 0x400, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mode 5: 0x500.
                SetMaskValue(0xFF00, 0x500, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mode 6 (0x600), passed through the shared shortvalue field instead of as a
                // literal.
                shortvalue = 0x600;
                SetMaskValue(0xFF00, shortvalue, quckeditmodenumber);
            }
        }


        /// <summary>
        /// Parity occupies bits 0–1 of serialportsettings: None 0, Even 1, Odd 2. The value 3 is
        /// never written here, and other text writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(0x3, 0x0, serialportsettings);
                }

                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(0x3, 0x1, serialportsettings);
                }

                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(0x3, 0x2, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 2 (0x4) of serialportsettings: "One" clears it and "Two" sets it.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(0x4, 0x0, serialportsettings);
                }

                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(0x4, 0x4, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected edit can be rolled back. lastvalue is shared with
        /// the edit-return-time box, and each box's Enter refreshes it before that box's KeyDown or
        /// Leave can restore from it.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }



        /// <summary>
        /// Only the Return key triggers validation; other keys pass through untouched. Unlike the
        /// combo box handlers, this write is not gated by allowwrite.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^
                         (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))))
                    {
                        Monitor.Enter(this);
                        // Stored in tenths: 12.3 becomes 123 and 25 becomes 250, which fits the
                        // 0xFF mask. Convert.ToInt64(double) rounds halfway cases to even, so 0.25
                        // gives 2.5, which becomes 2.
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                        SetMaskValue(0xff, shortvalue, showtime);
                        // An accepted value becomes the new restore point for the next rejection.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // A parsable number outside 0–25 lands here; the box is put back to the
                        // last accepted or entered text.
                        const string message = "Only number (0 -> 25)";
                        const string caption = "Only number (0 -> 25)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Text that does not parse as a number shows the same message and rollback as an
                // out-of-range value.
                const string message = "Only number (0 -> 25)";
                const string caption = "Only number (0 -> 25)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }


        /// <summary>
        /// Repeats the KeyDown check and write without the key test, so leaving the box after
        /// pressing Return sends the same value a second time.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive 0–25 range test as KeyDown.
                if ((((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^
                     (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))))
                {
                    Monitor.Enter(this);
                    // Same tenths conversion into the low byte (mask 0xFF) of showtime.
                    shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                    SetMaskValue(0xff, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 25)";
                    const string caption = "Only number (0 -> 25)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    // Rejected values restore lastvalue, which the Enter handler set when the box
                    // gained focus.
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0 -> 25)";
                const string caption = "Only number (0 -> 25)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
    

        /// <summary>
        /// Saves this box's text into the shared lastvalue on focus, replacing whatever the
        /// show-time box left there.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }

        /// <summary>
        /// Validates and writes only on Return, with the same rollback pattern as the show-time
        /// box.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The second test here is <= 0, so 0 is rejected (true ^ true) while 0.5 is
                    // accepted (true ^ false). The accepted range is greater than 0 up to 25.
                    if ((((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^
                         (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))))
                    {
                        Monitor.Enter(this);
                        // Tenths are shifted into the high byte: 12.5 becomes 125, giving 0x7D00,
                        // and 25 becomes 250, giving 0xFA00. Values below 0.05 pass the range
                        // check but round to 0; for example, 0.01 becomes 0.1, which rounds to 0.
                        shortvalue =
                            (ushort)
                            (Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                        // Mask 0xFF00 confines the write to the high byte of editreturntime.
                        SetMaskValue(0xFF00, shortvalue, editreturntime);
                        // The accepted text becomes the restore point.
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An in-range parse failure is impossible here; this branch handles
                        // numbers at or below 0 or above 25 and rolls the text back.
                        const string message = "Only number (0,01 -> 25)";
                        const string caption = "Only number (0,01 -> 25)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric text shows the same message and restores the saved text.
                const string message = "Only number (0,01 -> 25)";
                const string caption = "Only number (0,01 -> 25)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
    }
}
