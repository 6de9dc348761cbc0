/// #######################################################################
/// ### Driver v4, Device type 8101, FW ver. od 1.2.x                   ###
/// ### Compiler: MS .NET                                               ###
/// #######################################################################

using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
	public partial class Form_id_8101_fw_0102 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Event handlers on a device settings form turn edits in combo boxes into writes through
		/// SetAnalogOutput and SetMaskValue. Six analog-output boxes pass their control to
		/// SetAnalogOutput with consecutive fixed numbers, 0x0a to 0x0f, whenever Return is
		/// pressed, focus leaves or a list item is chosen. Their Enter handlers save the current
		/// text in the shared lastvalue field. The wait-time box accepts a whole number 0 to 255,
		/// shifts it into the high byte and writes it under mask 0xff00, putting lastvalue back on
		/// bad input. The five range boxes act only while allowwrite is set: they pause
		/// ReadingTimer, ask the user to confirm the wiring, write a 4-bit range code into one
		/// nibble through SetMaskValue and set the unit label beside that input.
		/// </summary>
		private void CbAO1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Return triggers a write here. Other keys just edit the text, which is written
			// later when focus leaves or an item is picked.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // The second argument is fixed per box. CbAO1 uses 0x0a (10), and each following
                // box uses a number one higher.
                SetAnalogOutput(CbAO1, 0x0a);
			}
		}        

		/// <summary>
		/// Leaving the box writes whatever text it holds, even if unchanged. Picking an item and
		/// then tabbing away therefore calls SetAnalogOutput twice, once from SelectedIndexChanged
		/// and once here, and so does pressing Return and then leaving.
		/// </summary>
		private void CbAO1_Leave(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO1, 0x0a);
		}

		/// <summary>
		/// SelectedIndexChanged is raised both by a user's pick and by any code that changes
		/// SelectedIndex. Unlike the range boxes, there is no allowwrite check here, so a change
		/// made from code also causes a write.
		/// </summary>
		private void CbAO1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO1, 0x0a);
		}

        /// <summary>
        /// Stores the text present when the box gains focus. lastvalue is one field shared by every
        /// Enter handler, so it always holds the value of whichever box was entered most recently,
        /// not a per-box copy.
        /// </summary>
        private void CbAO2_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbAO2.Text;
        }

		/// <summary>
		/// Same pattern as CbAO1, with 0x0b (11) as the fixed number.
		/// </summary>
		private void CbAO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
                // Return writes at once. A later Leave writes the same text again.
                SetAnalogOutput(CbAO2, 0x0b);
			}
		}

		/// <summary>
		/// Runs on every focus loss, including after Return has already written.
		/// </summary>
		private void CbAO2_Leave(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO2, 0x0b);
		}

		/// <summary>
		/// Fires for picks from the drop-down list. Typed text reaches the device only through the
		/// Return or Leave handlers.
		/// </summary>
		private void CbAO2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO2, 0x0b);
		}

        /// <summary>
        /// Overwrites lastvalue, so after this runs the value saved from CbAO2 is gone.
        /// </summary>
        private void CbAO3_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbAO3.Text;
        }

		/// <summary>
		/// Third output box, fixed number 0x0c (12).
		/// </summary>
		private void CbAO3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
                SetAnalogOutput(CbAO3, 0x0c);
			}
		}

		/// <summary>
		/// Writes on every focus loss, even when the text was not changed.
		/// </summary>
		private void CbAO3_Leave(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO3,0x0c);
		}

		/// <summary>
		/// Same call as Leave and Return, so one selection followed by leaving gives two identical
		/// writes.
		/// </summary>
		private void CbAO3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO3,0x0c);
		}

        /// <summary>
        /// Saves this box's text into the shared lastvalue when it gains focus.
        /// </summary>
        private void CbAO4_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbAO4.Text;
        }

		/// <summary>
		/// Fourth output box, fixed number 0x0d (13).
		/// </summary>
		private void CbAO4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
                SetAnalogOutput(CbAO4,0x0d);
			}
		}

		/// <summary>
		/// Writes the current text on focus loss.
		/// </summary>
		private void CbAO4_Leave(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO4, 0x0d);
		}

		/// <summary>
		/// Fires on any change of SelectedIndex, whether from a user's pick or from code.
		/// </summary>
		private void CbAO4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO4, 0x0d);
		}

        /// <summary>
        /// Replaces lastvalue with the text of CbAO5 on entry.
        /// </summary>
        private void CbAO5_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbAO5.Text;
        }

		/// <summary>
		/// Fifth output box, fixed number 0x0e (14).
		/// </summary>
		private void CbAO5_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
                SetAnalogOutput(CbAO5, 0x0e);
			}
		}

		/// <summary>
		/// Writes on focus loss, whether or not Return was pressed first.
		/// </summary>
		private void CbAO5_Leave(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO5, 0x0e);
		}

        /// <summary>
        /// Writes on each change of the selected list item.
        /// </summary>
        private void CbAO5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetAnalogOutput(CbAO5, 0x0e);
        }

        /// <summary>
        /// Saves the sixth box's text into lastvalue on entry.
        /// </summary>
        private void CbAO6_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbAO6.Text;
        }

        /// <summary>
        /// Sixth and last output box, fixed number 0x0f (15), the end of the run 0x0a to 0x0f.
        /// </summary>
        private void CbAO6_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetAnalogOutput(CbAO6, 0x0f);
            }
        }

        /// <summary>
        /// Same focus-loss write as the other output boxes.
        /// </summary>
        private void CbAO6_Leave(object sender, System.EventArgs e)
        {
            SetAnalogOutput(CbAO6, 0x0f);
        }

		/// <summary>
		/// Writes on every selection change, with no allowwrite check.
		/// </summary>
		private void CbAO6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetAnalogOutput(CbAO6, 0x0f);
		}

        /// <summary>
        /// Keeps the text from before editing. The KeyDown, Leave and SelectedIndexChanged handlers
        /// put it back when new text is rejected, and replace it after each accepted write.
        /// </summary>
        private void CbWaitTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbWaitTime.Text;
        }

        /// <summary>
        /// Checks and writes the wait time on Return. The whole check sits inside try, so text that
        /// does not parse gets the same message as an out-of-range number.
        /// </summary>
        private void CbWaitTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(CbWaitTime.Text) <= 255 && Convert.ToDouble(CbWaitTime.Text) >= 0)
                    {
                        // Moves the value into the high byte. For example, 12 becomes 12 << 8 =
                        // 3072 (0x0C00), and the top value 255 gives 0xFF00, which fits in UInt16.
                        UInt16 num = (UInt16)(Convert.ToUInt64(CbWaitTime.Text) << 8);
                        // The mask 0xff00 covers exactly the bits that num can occupy after the
                        // shift, so the low byte of the value passed is always zero.
                        SetMaskValue(0xff00, num, 0x07);
                        // lastvalue is updated only after SetMaskValue returns. If that call
                        // throws, lastvalue keeps the older value and the catch restores it.
                        lastvalue = CbWaitTime.Text;
                    }
                    else
                    {
                        // Out-of-range numbers such as 300 or -1 end up here. The user sees a
                        // modal OK-only box, nothing is written, and the text reverts.
                        string text = "Only number (0-255)";
                        string caption = "Only number (0-255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        // Puts back the text saved on Enter or after the last accepted write, not
                        // the box's previous list selection.
                        CbWaitTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc_)
            {
                // Any exception from the try block lands here, whether from parsing or from
                // SetMaskValue itself, and gets the same number message and revert.
                string text = "Only number (0-255)";
                string caption = "Only number (0-255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                CbWaitTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as on Return, run each time focus leaves. Unchanged valid text is
        /// written again, and rejected text is replaced with lastvalue before focus moves on.
        /// </summary>
        private void CbWaitTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255 && Convert.ToDouble(CbWaitTime.Text) >= 0)
                {
                    // Same high-byte shift as the Return path. For example, 1 becomes 0x0100.
                    UInt16 num = (UInt16)(Convert.ToUInt64(CbWaitTime.Text) << 8);
                    SetMaskValue(0xff00, num, 0x07);
                    // Records the accepted text so that a later rejected edit reverts to this
                    // value.
                    lastvalue = CbWaitTime.Text;
                }
                else
                {
                    // Reached only for text that parses but lies outside 0 to 255.
                    string text = "Only number (0-255)";
                    string caption = "Only number (0-255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception exc_)
            {
                // Covers parse failures and any exception thrown during the write.
                string text = "Only number (0-255)";
                string caption = "Only number (0-255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                CbWaitTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Picking from the list runs the same validation and write. A list item outside 0 to 255,
        /// or one that is not a whole number, is therefore rejected like typed text.
        /// </summary>
        private void CbWaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255 && Convert.ToDouble(CbWaitTime.Text) >= 0)
                {
                    // Each accepted pick writes the value shifted into the high byte, so 255 gives
                    // 0xFF00.
                    UInt16 num = (UInt16)(Convert.ToUInt64(CbWaitTime.Text) << 8);
                    SetMaskValue(0xff00, num, 0x07);
                    // The picked value becomes the fallback for later rejected edits.
                    lastvalue = CbWaitTime.Text;
                }
                else
                {
                    string text = "Only number (0-255)";
                    string caption = "Only number (0-255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception exc_)
            {
                // Same message and revert as the other wait-time paths.
                string text = "Only number (0-255)";
                string caption = "Only number (0-255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                CbWaitTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Selects the range of the first analog input. While allowwrite is false the handler does
        /// nothing: no prompt, no write, and the unit label is left unchanged.
        /// </summary>
        private void CbRozsah1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Each branch pauses ReadingTimer, waits for the user to close the OK-only prompt,
                // writes a code into the low nibble under mask 0x000F with third argument 4, and
                // sets the unit label. The prompt has no cancel button, so the write always
                // follows once it is closed.
                if (CbRozsah1.Text == "Pt1000")
                {
                    // Stopping the timer before the modal prompt keeps it from running while the
                    // dialog is open. It is enabled again before the branch ends.
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    // Code 1 goes in bits 0 to 3. Pt1000 and Pt1000/3850 both send 1, 0-10V sends
                    // 2, 0-1600Ohm and both Ni1000 entries send 3, 0-20mA sends 4 and 0-5000Ohm
                    // sends 5.
                    SetMaskValue(0x000F, 1, 4);
                    AI1Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah1.Text == "0-10V")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if voltage sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // Here the timer is enabled before SetMaskValue rather than after it as in the
                    // Pt1000 branch. Either order leaves it enabled when the branch ends.
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x000F, 2, 4);
                    AI1Jednotka.Text = "V";
                }
                else if (CbRozsah1.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x000F, 3, 4);
                    AI1Jednotka.Text = "Ohm";
                }
                // Only one item text can match, so the value written follows from the text alone.
                // Text equal to none of the eight items writes nothing and leaves AI1Jednotka as
                // it was.
                if (CbRozsah1.Text == "0-20mA")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if current sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    SetMaskValue(0x000F, 4, 4);
                    AI1Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah1.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    SetMaskValue(0x000F, 5, 4);
                    AI1Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah1.Text == "Ni1000/5000 (conversion)")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons); ;
                    ReadingTimer.Enabled = true;
                    // Sends the same code 3 as 0-1600Ohm but sets the label to °C instead of Ohm.
                    // Within this handler, only the unit label tells the two apart.
                    SetMaskValue(0x000F, 3, 4);
                    AI1Jednotka.Text = "°C";
                }
                else if (CbRozsah1.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Same code 3 again, so both Ni1000 variants and 0-1600Ohm write identical
                    // bits.
                    SetMaskValue(0x000F, 3, 4);
                    AI1Jednotka.Text = "°C";
                }
                else if (CbRozsah1.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Matched separately from plain Pt1000, yet writes the same code 1 and unit,
                    // so the two entries differ only in the prompt text.
                    SetMaskValue(0x000F, 1, 4);
                    AI1Jednotka.Text = "°C";
                }
             }
        }

        /// <summary>
        /// Second input: same item texts and codes as the first, except that its Ni1000/5000 item
        /// has no suffix. Each code is shifted up four bits into mask 0x00F0 with the same third
        /// argument 4, so the masks keep the nibbles of the first four inputs apart.
        /// </summary>
        private void CbRozsah2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRozsah2.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    // 16 is code 1 shifted left by four (1 << 4 = 0x10). The values 32, 48, 0x0040
                    // and 0x0050 below are codes 2 to 5 shifted the same way.
                    SetMaskValue(0x00F0, 16, 4);
                    AI2Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah2.Text == "0-10V")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if voltage sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x00F0, 32, 4);
                    AI2Jednotka.Text = "V";
                }
                else if (CbRozsah2.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x00F0, 48, 4);
                    AI2Jednotka.Text = "Ohm";
                }
                else if (CbRozsah2.Text == "0-20mA")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if current sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // 0x0040 = 4 << 4, the 0-20mA code placed in bits 4 to 7.
                    SetMaskValue(0x00F0, 0x0040, 4);
                    AI2Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah2.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    SetMaskValue(0x00F0, 0x0050, 4);
                    AI2Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah2.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // 48 = 3 << 4, the same bits as 0-1600Ohm, with the label set to °C.
                    SetMaskValue(0x00F0, 48, 4);
                    AI2Jednotka.Text = "°C";
                }
                else if (CbRozsah2.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x00F0, 48, 4);
                    AI2Jednotka.Text = "°C";
                }
                else if (CbRozsah2.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Same 16 as plain Pt1000.
                    SetMaskValue(0x00F0, 16, 4);
                    AI2Jednotka.Text = "°C";
                }
            }
        }

        /// <summary>
        /// Third input, with codes placed in bits 8 to 11 under mask 0x0F00 and the same third
        /// argument 4 as inputs one and two.
        /// </summary>
        private void CbRozsah3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRozsah3.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    // 256 = 1 << 8 (0x0100). The values 512, 768, 1024 and 0x0500 are codes 2 to 5
                    // in the same nibble, and 768 is shared by 0-1600Ohm and both Ni1000 items.
                    SetMaskValue(0x0F00, 256, 4);
                    AI3Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah3.Text == "0-10V")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if voltage sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x0F00, 512, 4);
                    AI3Jednotka.Text = "V";
                }
                else if (CbRozsah3.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x0F00, 768, 4);
                    AI3Jednotka.Text = "Ohm";
                }
                else if (CbRozsah3.Text == "0-20mA")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if current sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    SetMaskValue(0x0F00, 1024, 4);
                    AI3Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah3.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // 0x0500 = 5 << 8, written in hex where the other branches use decimal.
                    SetMaskValue(0x0F00, 0x0500, 4);
                    AI3Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah3.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // 768 = 3 << 8, labelled °C for the Ni1000 sensor.
                    SetMaskValue(0x0F00, 768, 4);
                    AI3Jednotka.Text = "°C";
                }
                else if (CbRozsah3.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x0F00, 768, 4);
                    AI3Jednotka.Text = "°C";
                }
                else if (CbRozsah3.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x0F00, 256, 4);
                    AI3Jednotka.Text = "°C";
                }
            }
        }

        /// <summary>
        /// Fourth input, using the highest nibble of the same third argument 4 under mask 0xF000.
        /// </summary>
        private void CbRozsah4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRozsah4.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    // 4096 = 1 << 12 (0x1000). The values 8192, 12288, 16384 and 20480 are 0x2000
                    // to 0x5000, codes 2 to 5 in bits 12 to 15.
                    SetMaskValue(0xF000, 4096, 4);
                    AI4Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah4.Text == "0-10V")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if voltage sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0xF000, 8192, 4);
                    AI4Jednotka.Text = "V";
                }
                else if (CbRozsah4.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0xF000, 12288, 4);
                    AI4Jednotka.Text = "Ohm";
                }
                else if (CbRozsah4.Text == "0-20mA")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if current sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    SetMaskValue(0xF000, 16384, 4);
                    AI4Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah4.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    SetMaskValue(0xF000, 20480, 4);
                    AI4Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah4.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // 12288 = 0x3000, code 3, shared with 0-1600Ohm and the other Ni1000 item.
                    SetMaskValue(0xF000, 12288, 4);
                    AI4Jednotka.Text = "°C";
                }
                else if (CbRozsah4.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0xF000, 12288, 4);
                    AI4Jednotka.Text = "°C";
                }
                else if (CbRozsah4.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // 4096 again, the same bits as plain Pt1000.
                    SetMaskValue(0xF000, 4096, 4);
                    AI4Jednotka.Text = "°C";
                }
            }
        }

        /// <summary>
        /// Fifth input switches to third argument 5 and uses its low nibble, mask 0x000F. Its codes
        /// are written unshifted, as for the first input.
        /// </summary>
        private void CbRozsah5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRozsah5.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    // Code 1 in bits 0 to 3 of the value passed with third argument 5.
                    SetMaskValue(0x000F, 1, 5);
                    AI5Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah5.Text == "0-10V")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if voltage sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x000F, 2, 5);
                    AI5Jednotka.Text = "V";
                }
                else if (CbRozsah5.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x000F, 3, 5);
                    AI5Jednotka.Text = "Ohm";
                }
                else if (CbRozsah5.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // Code 5 follows code 3 in this chain. No branch here matches 0-20mA, so code
                    // 4 is never sent for this input, and that text would leave AI5Jednotka
                    // unchanged.
                    SetMaskValue(0x000F, 5, 5);
                    AI5Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah5.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    SetMaskValue(0x000F, 3, 5);
                    AI5Jednotka.Text = "°C";
                }
                else if (CbRozsah5.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Code 3, the same as 0-1600Ohm, with the label set to °C.
                    SetMaskValue(0x000F, 3, 5);
                    AI5Jednotka.Text = "°C";
                }
                else if (CbRozsah5.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
                    string text = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Same code 1 as plain Pt1000, so the two entries differ only in the prompt
                    // text.
                    SetMaskValue(0x000F, 1, 5);
                    AI5Jednotka.Text = "°C";
                }
            }
        }

        
	}
}
