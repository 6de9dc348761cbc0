/*
 * Turns edits on the form's user-pattern controls and remote-value text boxes into register
 * writes. The check boxes, radio buttons, combo box and reset button call SetMaskValue to change
 * chosen bits of registers 68, 21 and 64, and the check box and radio handlers act only while the
 * shared allowwrite flag is true. The text boxes share one cycle: the Enter handler saves the
 * current text in the shared lastvalue field; KeyDown with the Enter key, and the Leave handlers,
 * parse and range-check the text, scale it to hundredths or pack it into bytes, and write it while
 * holding a Monitor lock on the form. Most rejected or unparsable entries show a message box and
 * put lastvalue back. Because lastvalue is one field for every box, the focus handler of a box
 * must run before its KeyDown or Leave for the restored text to be that box's own.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : Form
    {
        /// <summary>
        /// Bit 0x0400 (1024) of register 64 holds the user-pattern enable flag; the mask changes
        /// only that bit and leaves the other bits of the register untouched.
        /// </summary>
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The decision is made on the displayed text, so only the items "Disabled" and
            // "Enabled" write anything; any other text leaves the register unchanged.
            if (CbModesUserPaternEnable.Text == "Disabled") 
            {
                // Disabled passes a value of 0 under the mask 1024 (2 to the 10th), so bit 10 of
                // register 64 ends up 0.
                SetMaskValue(1024, 0, 64);
            }

            // This is a second, separate test rather than an else; the two texts differ, so at
            // most one write happens for each selection change.
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                // Enabled passes the mask itself as the value, so the masked bit is set to 1.
                SetMaskValue(1024, 1024, 64);
            }
        }

        /// <summary>
        /// All eight low bits of register 21 are cleared, so no pattern is selected. The radio
        /// buttons are cleared before the write: unchecking them raises CheckedChanged, and those
        /// handlers write the register first, so the clear comes last.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            // The buttons are unchecked one at a time. Only the one that was checked raises
            // CheckedChanged, because assigning Checked its current value raises no event.
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // The 0x00ff mask keeps the high byte of register 21 and clears only the pattern
            // selection byte. allowwrite is not checked here, so this write happens even while the
            // other handlers are held off.
            SetMaskValue(0x00ff, 0x0000, 21);
        }

        /// <summary>
        /// Only register 68 is named in this call; register 21, which holds the selected pattern,
        /// is not passed.
        /// </summary>
        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Register 68, the pattern allow bits, is passed to SetValuetoeeprom.
            SetValuetoeeprom(68);
        }

        /// <summary>
        /// Each pattern check box owns one bit of register 68 (pattern 1 uses 0x01, 2 uses 0x02, 3
        /// uses 0x04, 4 uses 0x08, 5 uses 0x10). Its radio button is enabled only while that bit is
        /// set.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, nothing is written and the radio button's Enabled state is
            // not changed either, so those two can fall out of step while the check box changes.
            if (allowwrite == true)
            {
                // The register write comes before the Enabled change, so radio button 1 becomes
                // usable only after its allow bit has been sent.
                if (CbModesUserPatern1.Checked == true)
                {
                    SetMaskValue(0x0001, 1, 68);
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    // Unchecking sends 0 for bit 0 and disables radio button 1. Disabling does not
                    // uncheck the button, so if pattern 1 was selected, its bit stays in register
                    // 21.
                    SetMaskValue(0x0001, 0, 68); 
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same flow as pattern 1, for bit 1 of register 68: on check, the value 2 equals the mask
        /// 0x0002, so the bit is set, and 0 clears it.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern2.Checked == true)
                {
                    // Only the masked bit changes, so the other patterns keep their allow bits:
                    // with 0x05 in the low bits, checking this box gives 0x07.
                    SetMaskValue(0x0002, 2, 68);
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0002, 0, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 3 owns bit 2 of register 68; the value 4 written on check equals the mask
        /// 0x0004.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern3.Checked == true)
                {
                    SetMaskValue(0x0004, 4, 68);
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    // Passing 0 under mask 0x0004 clears only bit 2; with 0x07 in the low bits,
                    // this leaves 0x03.
                    SetMaskValue(0x0004, 0, 68); ;
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 4 owns bit 3 (0x0008). A check state set while allowwrite is false is never sent
        /// to register 68, because the handler is not run again later.
        /// </summary>
        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern4.Checked == true)
                {
                    SetMaskValue(0x0008, 8, 68);
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0008, 0, 68);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 5 owns bit 4 (0x0010 = 16), the highest of the five allow bits, so all five
        /// boxes checked give 0x1F in the low bits of register 68.
        /// </summary>
        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern5.Checked == true)
                {
                    SetMaskValue(0x0010, 16, 68);
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0010, 0, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Selecting a pattern replaces the whole low byte of register 21 with that pattern's
        /// single bit, so only one selection is stored at a time.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
           // While allowwrite is false, the selection still shows on screen, but register 21 is
           // not written.
           if (allowwrite == true)
            {
                // CheckedChanged also fires when a radio button is unchecked, so this handler
                // writes its own bit again when the selection moves to another button; the order
                // in which the two events fire decides what stays in the register.
                SetMaskValue(0xff, 0x0001, 21);              
            }            
        }

        /// <summary>
        /// Pattern 2 writes 0x02 as the whole low byte: if pattern 1 was stored (0x01), the byte
        /// becomes 0x02, not 0x03.
        /// </summary>
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x0002, 21);
            }
        }

        /// <summary>
        /// Pattern 3 writes 0x04 to the low byte of register 21; the 0xff mask leaves the high byte
        /// as it was.
        /// </summary>
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x0004, 21);
            }
        }

        /// <summary>
        /// Pattern 4 writes 0x08, the same bit it owns in register 68, so the selection byte and
        /// the allow bits number the patterns alike.
        /// </summary>
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x0008, 21);
            }
        }

        /// <summary>
        /// Pattern 5 writes 0x10; under the 0xff mask, bits 0x20 to 0x80 of the low byte are
        /// cleared as well.
        /// </summary>
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x0010, 21);
            }
        }



        /// <summary>
        /// Runs when the box gains focus, before any key or Leave event of that box, which is what
        /// ties lastvalue to this box while it has focus.
        /// </summary>
        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            // lastvalue is a single field shared by every text box on the form, so it holds
            // whatever the box that last gained focus or last accepted a value put there.
            lastvalue = Tb_Rem0_Value.Text;
        }

        /// <summary>
        /// Only the Enter key leads to validation and a write; every other key passes through with
        /// no effect. The try around the whole body catches parse failures such as an empty box.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts a value only when it is at most 199.99 and above -200.00, so
                    // the accepted range is (-200.00, 199.99]; -199.995 passes even though the
                    // message says -199,99. A value of 199.99 is accepted and 200 is rejected.
                    if (((Convert.ToDouble(Tb_Rem0_Value.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem0_Value.Text)) <= (-200.00)))
                    {
                        // The lock is entered and exited without try/finally, so an exception
                        // thrown by SetValue is caught below while the monitor on this form is
                        // still held by the UI thread.
                        System.Threading.Monitor.Enter(this);
                        Int64 d;
                        // The value is stored in hundredths: 21.5 becomes 2150. Convert.ToInt64
                        // rounds half to even, so 0.125 (held as about 12.5 after scaling) can
                        // round to 12 rather than 13.
                        d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);

                        // SetValue receives the scaled integer and the register chosen by remote0;
                        // -12.34 arrives as -1234.
                        SetValue(d, remote0);

                        // lastvalue moves to the accepted text, so a later rejection in this box
                        // restores this entry rather than the text the box had when focus arrived.
                        lastvalue = Tb_Rem0_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown for values above 199.99, or at or below -200.00, such as 250 or
                        // -200.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restoring lastvalue puts back the text captured when the box got focus,
                        // or the last accepted entry, so the field never keeps rejected text.
                        Tb_Rem0_Value.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }           
        }

        /// <summary>
        /// Leaving the box applies the same check and write as pressing Enter, so a value confirmed
        /// with Enter is written a second time when focus moves away.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {

            // Leave checks no key, so tabbing or clicking away writes whatever valid text is in
            // the box, even if it was never changed.
            try
            {
                if (((Convert.ToDouble(Tb_Rem0_Value.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem0_Value.Text)) <= (-200.00)))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 d;
                    // Scaling matches KeyDown: -199.999 passes the test and rounds to -20000, one
                    // step beyond the -19999 that -199.99 gives.
                    d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);

                    SetValue(d, remote0);

                    lastvalue = Tb_Rem0_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // By the time of a rejection here, focus has already moved on, so the restored
                    // lastvalue text is only shown and is not written by this call.
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Step.Text;
        }

        /// <summary>
        /// Only the Enter key acts here. The step is written with SetMaskValue rather than SetValue
        /// because it shares the step2 register with the Rem1 step.
        /// </summary>
        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The step is accepted only when it is above 0.00 and at most 2.55, so zero is
                    // rejected; 2.55 scales to 255, the largest value that fits in the one byte
                    // written.
                    if (((Convert.ToDouble(Tb_Rem0_Step.Text)) <= (2.55)) ^ ((Convert.ToDouble(Tb_Rem0_Step.Text)) <= (0.00)))
                    {
                        // Monitor.Enter locks on the form object. The lock is reentrant, so
                        // repeated entries from the UI thread do not block it, but any other
                        // thread that locks the form waits until Exit.
                        System.Threading.Monitor.Enter(this);
                        UInt16 stepvalue;
                        // The step goes into the low byte of the step2 register: 0.5 becomes 50
                        // (0x32), and the high byte, which holds the Rem1 step, is left as it was
                        // by the 0x00ff mask.
                        stepvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));

                        SetMaskValue(0x00ff, stepvalue, step2);

                        lastvalue = Tb_Rem0_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown for 0, for negative values and for anything above 2.55, for
                        // example 2.56.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Step.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Parse failures land here, so unparsable text never reaches the UInt16 cast.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes the Rem0 step the same way when focus leaves. A tiny positive step
        /// such as 0.004 passes the check but scales to 0.4, which rounds to 0, so 0 can reach the
        /// low byte.
        /// </summary>
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem0_Step.Text)) <= (2.55)) ^ ((Convert.ToDouble(Tb_Rem0_Step.Text)) <= (0.00)))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 stepvalue;
                    // The cast to UInt16 cannot wrap here: the check caps the scaled value at 255,
                    // and 2.55 times 100, about 254.99999999999997 as a double, rounds to 255.
                    stepvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));

                    SetMaskValue(0x00ff, stepvalue, step2);

                    lastvalue = Tb_Rem0_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Min, Max and Value boxes of Rem0 all use the same range test and hundredths scaling;
        /// only the target register differs.
        /// </summary>
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Min.Text;
        }

        /// <summary>
        /// Writes the minimum to the register chosen by minremote0. Min and Max are checked only
        /// against the fixed range, not against each other, so any pair inside the range is written
        /// as entered.
        /// </summary>
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Rem0_Min.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem0_Min.Text)) <= (-200.00)))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 d;
                        // A minimum of -5 becomes -500 in hundredths.
                        d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);

                        SetValue(d, minremote0);

                        lastvalue = Tb_Rem0_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the text saved when this box got focus, or the last minimum it
                        // accepted.
                        Tb_Rem0_Min.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the minimum's check and write, so the value is also sent when focus moves
        /// away without the Enter key.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem0_Min.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem0_Min.Text)) <= (-200.00)))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 d;
                    d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);

                    SetValue(d, minremote0);

                    lastvalue = Tb_Rem0_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Min.Text = lastvalue; ;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;
        }

        /// <summary>
        /// Maximum for Rem0: same (-200.00, 199.99] range and hundredths scaling, written to the
        /// register chosen by maxremote0.
        /// </summary>
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Rem0_Max.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem0_Max.Text)) <= (-200.00)))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 d;
                        // 199.99 becomes 19999, the largest value this check lets through.
                        d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);

                        SetValue(d, maxremote0);

                        lastvalue = Tb_Rem0_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Max.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the maximum's write when focus leaves. Rejected text is replaced by lastvalue,
        /// which is then the text saved on focus or the last accepted maximum.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem0_Max.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem0_Max.Text)) <= (-200.00)))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 d;
                    d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);

                    SetValue(d, maxremote0);

                    lastvalue = Tb_Rem0_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
             lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        /// <summary>
        /// Unlike the other boxes, the range test here joins two bounds with &amp;&amp; and accepts
        /// both 0 and 2. The write sits in try/finally, so the monitor is released before any
        /// exception reaches the outer catch.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds are tested here, so a fraction such
                    // as 1.5 passes this check; the cast to Int16 then uses the rounded value.
                    if ((Convert.ToDouble(Tb_Rem0_ShowPlace.Text)) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Convert.ToInt64 rounds half to even, so 1.5 becomes 2 and 0.5 becomes 0.
                        Int16 showplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                        // The other box is read as well because both counts share one register,
                        // and a failure to parse it is reported with this box's message and resets
                        // this box.
                        Int16 setplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));

                        // The set places go in the high byte and the shown places in the low byte:
                        // set 2 and show 1 give (2 << 8) + 1 = 513 (0x0201).
                        Int64 value = ((Convert.ToInt16(setplaces << 8)) + (Convert.ToInt16(showplaces)));

                        // decplaces3 receives the combined word, so changing either count rewrites
                        // both bytes from the current text of both boxes.
                        SetValue(value, decplaces3);

                        lastvalue = Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        // The monitor is released whether the write succeeds or the SetPlace text
                        // fails to parse or overflows. For example, a set value of 128 shifts to
                        // 32768, which Convert.ToInt16 rejects with OverflowException.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Shown for values outside 0 to 2, such as 3 or -1; the SetPlace box is
                        // not read on this path.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_ShowPlace.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave packs and writes both place counts again; show 0 with set 2 gives 0x0200 (512).
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_ShowPlace.Text)) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // With 0.4 in this box, the value passes the range check and then rounds to 0.
                    Int16 showplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                    Int16 setplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));

                    Int64 value = ((Convert.ToInt16(setplaces << 8)) + (Convert.ToInt16(showplaces)));

                    SetValue(value, decplaces3);

                    lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }

        /// <summary>
        /// Mirrors the ShowPlace handler: this box is range-checked and the ShowPlace text is read
        /// without a check. The packed word goes to the same decplaces3 register, so each write
        /// also rewrites the other box's byte.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem0_SetPlace.Text)) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // The ShowPlace text is converted without the 0 to 2 check, so a value
                        // such as 5 from that box goes into the low byte as it stands.
                        Int16 showplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                        Int16 setplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));

                        // Set 1 and show 2 give (1 << 8) + 2 = 258 (0x0102).
                        Int64 value = ((Convert.ToInt16(setplaces << 8)) + (Convert.ToInt16(showplaces)));

                        SetValue(value, decplaces3);

                        lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the packing with both boxes' current text. If the ShowPlace text cannot be
        /// parsed, this box, not that one, is reset to lastvalue.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_SetPlace.Text)) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    Int16 showplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                    Int16 setplaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));

                    Int64 value = ((Convert.ToInt16(setplaces << 8)) + (Convert.ToInt16(showplaces)));

                    SetValue(value, decplaces3);

                    lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// Rem1 value: same (-200.00, 199.99] test and hundredths scaling as Rem0, with remote1 as
        /// the target register.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Rem1_Value.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem1_Value.Text)) <= (-200.00)))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 d;
                        // 0.07 times 100 is about 7.000000000000001 as a double, which rounds to
                        // 7.
                        d = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);

                        // Writes to the register selected by remote1, as the Leave handler does.
                        SetValue(d, remote1);

                        lastvalue = Tb_Rem1_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }     
        }

        /// <summary>
        /// Leave writes the Rem1 value again; out-of-range text such as 300 is replaced with
        /// lastvalue after the message.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem1_Value.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem1_Value.Text)) <= (-200.00)))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 d;
                    d = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);

                    SetValue(d, remote1);

                    lastvalue = Tb_Rem1_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// Rem1 step: written with SetMaskValue under 0xFF00 into the step2 register, so the Rem0
        /// and Rem1 steps can each change without rereading the other.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The range is the same as for the Rem0 step, (0.00, 2.55]; 2.55 gives 255 <<
                    // 8 = 0xFF00, which still fits in a UInt16.
                    if (((Convert.ToDouble(Tb_Rem1_Step.Text)) <= (2.55)) ^ ((Convert.ToDouble(Tb_Rem1_Step.Text)) <= (0.00)))
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 stepvalue;
                        // The Rem1 step goes into the high byte of the same step2 register: 0.5
                        // becomes 50, shifted to 0x3200, and the 0xFF00 mask keeps the Rem0 step
                        // in the low byte.
                        stepvalue = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100))<<8);

                        SetMaskValue(0xFF00, stepvalue, step2);
                      
                        // This Enter path does not update lastvalue, and its rejection branches
                        // below do not restore the text, unlike the Leave handler.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // When focus later leaves, the Leave handler checks this same rejected
                        // text again and shows its own message before restoring lastvalue.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// 1.28 packs as 128 &lt;&lt; 8 = 0x8000 (32768), still inside UInt16, because the shift is
        /// done on the Int64 before the cast.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem1_Step.Text)) <= (2.55)) ^ ((Convert.ToDouble(Tb_Rem1_Step.Text)) <= (0.00)))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 stepvalue;
                    stepvalue = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100))<<8);

                    SetMaskValue(0xFF00, stepvalue, step2);

                    lastvalue = Tb_Rem1_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Step.Text = lastvalue;
            }
        }

        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Rem1 minimum: same range test as the other value boxes, with the result sent to the
        /// register chosen by minremote1.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Rem1_Min.Text)) <= (199.99)) ^ ((Convert.ToDouble(Tb_Rem1_Min.Text)) <= (-200.00)))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 d;
                        d = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);

                        // The minimum is stored in hundredths like the setpoint itself: -5.25
                        // becomes -525.
                        SetValue(d, minremote1);

                        // This Enter path does not update lastvalue, and its rejection branches do
                        // not restore the text, unlike the Rem0 handlers.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown for entries such as 200 or -250.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                    }
                }
            }
            catch (Exception)
            {
                // Parse errors, such as an empty box, end here, as does any exception thrown by
                // SetValue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }
    }
}
