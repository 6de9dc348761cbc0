/*
 * Event handlers for a Windows Forms settings form that turn user input into writes through
 * SetMaskValue, each write naming a mask, a value and a target index. Numeric text boxes are
 * checked when the Enter key is pressed or when focus leaves them. An accepted value is usually
 * scaled by 100 and written. A rejected value brings up a message box and puts back the text saved
 * in lastvalue or a per-box field. Combo boxes, a checkbox and a radio button set or clear single
 * bits at indexes 9, 25, 28, 30, 31 and 37, but only while allowwrite is true. The reset handler
 * pauses ReadingTimer, writes a bit, then checks a status value up to three times.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0110 : System.Windows.Forms.Form
    {
        //Set night cooling temperature
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers validation and a write. Any other key returns at
                // once, so normal typing is not checked character by character.
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                    {
                        // The form itself is the lock object, held around the write and the update
                        // of the saved text.
                        Monitor.Enter(this);
                        long value;
                        // The entered value is scaled by 100 to a whole number. Convert.ToInt64
                        // rounds to the nearest integer, with halves going to the even neighbour.
                        // For example, 21.5 becomes 2150 and -3.25 becomes -325.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);  // /* Conversion formula */
                        // This uses mask 0xFFFF with index 18, the same index the Leave handler
                        // uses for this box.
                        this.SetMaskValue(0xFFFF, value, 18);
                        // The accepted text becomes the text restored on the next rejection.
                        this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        // lastvalue is one field shared by several boxes on this form. The text
                        // put back is whatever was stored there last, either by an Enter handler
                        // or by an accepted write.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                // Parse failures restore the saved text in the same way as a range failure.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }

        } //koniec funkcie
        /// <summary>
        /// This runs the same check and write as the KeyDown handler but without the key test.
        /// Pressing Enter and then leaving the box sends the same value twice.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {

            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 18);
                    this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        } // end function

        // Set depression cooling temperature

        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            // Focus entering the box saves its current text, so a rejected edit can be undone back
            // to it.
            this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same rule as the night cooling box: above -200 up to 199.99, scaled by 100.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);  // /* Conversion formula */
                        // Index 19 is the target for this box, in both KeyDown and Leave.
                        this.SetMaskValue(0xFFFF, value, 19);
                        this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        } //koniec funkcie
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);  // /* Conversion formula */
                    // Leaving the box writes to index 19 with the same scaling as pressing Enter.
                    this.SetMaskValue(0xFFFF, value, 19);
                    this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        } // end function

        // Min : Rel. temp. correction   

        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // This box keeps its restore text in valueminreltempcorr, its own field, so other
            // boxes writing to lastvalue do not affect it.
            this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This XOR accepts values above -200 up to 0. For -5: true ^ false, accepted.
                    // For 3: false ^ false, rejected. For -200: true ^ true, rejected. Zero is
                    // accepted.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        // Multiplying by -100 flips the sign, so every accepted entry is written
                        // as a number from 0 to 20000. For example, -1.5 becomes 150 and 0 stays
                        // 0.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));  // /* Conversion formula */
                        // Index 32 receives the negated value. The matching maximum box writes to
                        // index 33 without the sign flip.
                        this.SetMaskValue(0xFFFF, value, 32);
                        this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                         Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        // On a rejection, the text restored is the one saved on focus or by the
                        // last accepted write of this box.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        } //koniec funkcie
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // The Leave handler uses the same range as the KeyDown handler (above -200 up to
                // 0), so the two paths accept the same input.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    // The same negated scaling as on the KeyDown path: -12.34 becomes 1234.
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 32);
                    this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        } // end function

        //       Max : Rel. temp. correction

        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // This box saves its restore text in valuemaxreltempcorr, separate from lastvalue.
            this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR gives 0 <= x <= 199.99. Zero is accepted, as in the
                    // minimum box.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        Monitor.Enter(this);
                        long value;
                        // Scaling by 100 gives 0 to 19999 for accepted input. For example, 12.34
                        // becomes 1234, and 199.99 rounds to 19999.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);  // /* Conversion formula */
                        this.SetMaskValue(0xFFFF, value, 33);
                        this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        // The messages for this box name the range 0 to 199,99, matching the check
                        // above.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        } //koniec funkcie
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Same rule as on Enter: 0 <= x <= 199.99, stored as x * 100 in register 33.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 33);
                    // Only an accepted value replaces the saved text, so a later rejection goes
                    // back to the last good entry.
                    this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        } // end function

        //      Min:  User settings temp.   

        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            // This box uses the shared lastvalue field, written here when focus arrives.
            this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepted range is above -200 up to 199.99, by the same XOR as the cooling
                    // boxes.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                        // Index 34 receives the value scaled by 100.
                        this.SetMaskValue(0xFFFF, value, 34);
                        this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        } //koniec funkcie
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                    // The Leave path writes to index 34 as well.
                    this.SetMaskValue(0xFFFF, value, 34);
                    this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        } // end function
        //     Max: User settings temp.   

        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            // Saves the text on focus into the shared lastvalue.
            this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                        // Index 35 receives the value scaled by 100.
                        this.SetMaskValue(0xFFFF, value, 35);
                        this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }

        } //koniec funkcie
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                    // The Leave path mirrors the KeyDown path for index 35.
                    this.SetMaskValue(0xFFFF, value, 35);
                    this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        } // end function
        /// <summary>
        /// Writes bit 0x0100 at index 25 from the DI1 regulation combo box. DI1/DI2 regulation and
        /// DI1/DI2 normal state use four separate bits (0x0100, 0x0200, 0x0400, 0x0800) at that
        /// same index.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Writes happen only while allowwrite is true. Otherwise a selection change only
            // alters what is shown.
            if (allowwrite)
            {
                // The texts are compared exactly. Any text other than the two listed makes no
                // write.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {

                    // The mask picks bit 0x0100 and the value gives that bit set. The branch below
                    // passes 0 to give it cleared.
                    this.SetMaskValue(0x0100, 0x0100, 25);

                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x0100, 0x0000, 25);
                }
            } 

		}
        ///// E.N.D.   Input D1 regulation Cb_Inputs_DI1_regulation  /////
      
        ///// Input D2 regulation Cb_Inputs_DI2_regulation  /////
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pattern as DI1, using bit 0x0200 at index 25.
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {

                    this.SetMaskValue(0x0200, 0x0200, 25);

                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x0200, 0x0000, 25);
                }
            }
		}
        ///// E.N.D.   Input D2 regulation Cb_Inputs_DI2_regulation  /////

        ///// DI 1 Normal State   /////
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (allowwrite)
            {
                // For this bit, "Normally close" writes it as 0 and "Normally open" writes it as
                // 1.
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {

                    this.SetMaskValue(0x0400, 0x0000, 25);

                }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {

                    this.SetMaskValue(0x0400, 0x0400, 25);

                }
            }
		}
        ///// E.N.D.   DI 1 Normal State   /////

        ///// DI 2 Normal State   /////
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // DI2 normal state uses bit 0x0800, with close as 0 and open as 1.
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x0800, 0x0000, 25);

                }

                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x0800, 0x0800, 25);
                }
            }
		}
        ///// E.N.D.   DI 2 Normal State   /////

        ///// Controller type /////
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires both when this radio button becomes checked and when it becomes
            // unchecked, so both branches are reached. 2-pipe clears bit 0x0080 at index 28, and
            // any other choice sets it.
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {

                    this.SetMaskValue(0x0080, 0x0000, 28);
                }
                else
                {

                    this.SetMaskValue(0x0080, 0x0080, 28);
                }
            }
		}
        ///// E.N.D.   Controller type /////

        ///// Control : SW O/C checkbox (in menu Control)      /////
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors the checkbox into bit 0x0020 at index 9: checked sets the bit, unchecked
            // clears it.
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {

                    this.SetMaskValue(0x0020, 0x0020, 9);
                }
                else
                {

                    this.SetMaskValue(0x0020, 0x0000, 9);
                }
            }
		}
        ///// E.N.D.   Control : SW O/C checkbox (in menu Control)      /////

        ///// Clear DI1 in menu Digital     /////
        private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
        {
            // This writes 0 and then 1 to bit 0x0001 at index 31, a pulse that leaves the bit set.
            // The order matters: reversed, it would leave the bit cleared. It runs without
            // checking allowwrite.
            this.SetMaskValue(0x0001, 0x0000, 31);
            this.SetMaskValue(0x0001, 0x0001, 31);
		}
        ///// E.N.D.   Clear DI1 in meny Digital     /////

        ///// DI1 state (Log1, Log0) Cb_Digital_LatchStateDI1Enabled  /////
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
	            // In this handler, index 31 holds the DI1 enable bit and index 30 holds the chosen
	            // level.
	            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // Disabled clears only the index 31 bit. The level bit at index 30 keeps its
                    // previous value.
                    this.SetMaskValue(0x0001, 0x0000, 31);

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {          
                  
                    // Log(1) sets the enable bit first and then the level bit at index 30.
                    this.SetMaskValue(0x0001, 0x0001, 31);
                    this.SetMaskValue(0x0001, 0x0001, 30);

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {

                   
                    // Log(0) sets the enable bit and clears the level bit at index 30.
                    this.SetMaskValue(0x0001, 0x0001, 31);
                    this.SetMaskValue(0x0001, 0x0000, 30);
                }
            }
		}
        ///// E.N.D.   DI1 state (Log1, Log0) Cb_Digital_LatchStateDI1Enabled  /////

        ///// DI2 state (Log1, Log0) Cb_Digital_LatchStateDI2Enabled     /////
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The DI2 version uses bit 0x0002 at the same two indexes, 31 and 30.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {

                    this.SetMaskValue(0x0002, 0x0000, 31);

                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {

                    
                    this.SetMaskValue(0x0002, 0x0002, 31);
                    this.SetMaskValue(0x0002, 0x0002, 30);

                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {

                   

                    this.SetMaskValue(0x0002, 0x0002, 31);
                    this.SetMaskValue(0x0002, 0x0000, 30);
                }
            }

		}
        ///// E.N.D.   DI2 state (Log1, Log0) Cb_Digital_LatchStateDI2Enabled     /////

        ///// INFO/Configuration/Digital inputs/DI 1 - state   Cb_Digital_LatchStateDI1Enabled  /////
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            // This handler uses index 30 as the enable bit and index 37 for the level. It also
            // enables the Clear button only while a level is chosen. The button state changes only
            // when allowwrite is true.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {

                   
                    SetMaskValue(0x0001, 0x0000, 30);
                    // Disabled greys out the Clear button, because there is no enabled latch for
                    // it to act on.
                    Bt_Digital_LatchDI1Clear.Enabled = false;

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0001, 0x0001, 30);/// enable latch
                    // Log(1) writes 1 to bit 0x0001 at index 37.
                    SetMaskValue(0x0001, 0x0001, 37);///nastavenie polarity
                    Bt_Digital_LatchDI1Clear.Enabled = true;

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {

           
                    SetMaskValue(0x0001, 0x0001, 30);
                    // Log(0) writes 0 to bit 0x0001 at index 37, while the enable bit at index 30
                    // stays set.
                    SetMaskValue(0x0001, 0x0000, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
		}
        ///// E.N.D.   INFO/Configuration/Digital inputs/DI 1 - state   Cb_Digital_LatchStateDI1Enabled  /////

        ///// INFO/Configuration/Digital inputs/DI 2 - stat   Cb_Digital_LatchStateDI2Enabled   /////
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
	        // The DI2 version uses bit 0x0002 at indexes 30 and 37 and toggles
	        // Bt_Digital_LatchDI2Clear.
	        if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;

                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 30);/// enable latch
                    SetMaskValue(0x0002, 0x0002, 37);///nastavenie polarity
                    Bt_Digital_LatchDI2Clear.Enabled = true;

                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {

                   
                    SetMaskValue(0x0002, 0x0002, 30);
                    SetMaskValue(0x0002, 0x0000, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
		}
        ///// E.N.D.   INFO/Configuration/Digital inputs/DI 2 - stat   Cb_Digital_LatchStateDI2Enabled   /////

        /////  INFO/Controller/Digital Inputs/Clear DI1 - button  Bt_Digital_LatchDI1Clear /////
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, System.EventArgs e)
        {
            // This pulses bit 0x0001 at index 30, clearing it and then setting it, which ends with
            // the bit set. It runs without checking allowwrite.
            SetMaskValue(0x0001, 0x0000, 30);
            SetMaskValue(0x0001, 0x0001, 30);
		}
        /////  INFO/Configuration/Digital Inputs/Clear DI1 - button  Bt_Digital_LatchDI1Clear ///  
       
        /////  INFO/Controller/Digital Inputs/Clear DI2 - button     /////
        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {

            // The same clear-then-set pulse for DI2, using bit 0x0002 at index 30.
            SetMaskValue(0x0002, 0x0000, 30);
            SetMaskValue(0x0002, 0x0002, 30);
		}
        /////   INFO/Controller/Digital Inputs/Clear DI2 - button     /////

        /////  INFO/Alarms/Reset    /////

        private void sWResetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The menu click runs the whole reset sequence on the UI thread.
            reset();
		}
		/// <summary>
		/// Requests a reset and then polls a status value up to three times for a confirmation bit.
		/// It shows a message box on success, or a different one after three failed checks.
		/// </summary>
		private void reset()
		{
			// ReadingTimer is switched off before the first write. The finally block turns it back
			// on on every exit, including when an exception passes through.
			ReadingTimer.Enabled = false;
			try
			{
            // Sets bit 0x0002 at index 2.
            SetMaskValue(0x0002, 0x0002, 2);
            bool resetdone = false;
            // Runs at most three attempts, stopping early on confirmation.
            for (int alma = 0; alma < 3; alma++)
            {
                // Every attempt calls these two methods before it reads the first entry of
                // m100Variables.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                // The value is read raw, with no scaling applied.
                long vv = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                // 0x02000 equals 0x2000, or 8192, which is bit 13. Any value with that bit set
                // counts as confirmation.
                if ((vv & 0x02000) > 0)
                {
                    // SetValue runs only after confirmation, before the success message.
                    SetValue(0x1, 1001);

                    string msgText = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msgText, caption, buttons);
                    resetdone = true;
                    // The break skips the remaining attempts and the sleep after them.
                    break;
                }
                // This sleeps on the calling thread, which is the UI thread for a menu click. In
                // the worst case that adds about 300 ms of sleep in which the window does not
                // respond.
                Thread.Sleep(100);


            }
            // The flag stays false only if none of the three reads had bit 0x2000 set. Exceptions
            // are not caught here, so after finally they reach the caller.
            if (!resetdone)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
            }
			}
			finally
			{
				ReadingTimer.Enabled = true;
			}
		}
        /////  INFO/Alarms/Reset    /////

        // Manual over heat control value (normal - 100)//
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
        {
            // Saves the text on focus into the shared lastvalue.
            this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This XOR accepts values above -0.1 up to 100. For 50: true ^ false,
                    // accepted. For -0.1: true ^ true, rejected. For 101: false ^ false, rejected.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        UInt16 value;
                        // There is no scaling: the value is rounded to a whole number, with halves
                        // going to the even neighbour. For example, 37.6 becomes 38 and 50.5
                        // becomes 50, while -0.05 rounds to 0, so the UInt16 cast always receives
                        // 0 to 100.
                        value =(UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));  // /* Conversion formula */
                        // Mask 0x00FF targets the low byte at index 10, which holds any value up
                        // to 255, so 100 fits.
                        this.SetMaskValue(0x00FF, value, 10);
                        this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        } //koniec funkcie        
    }
    //////  E.N.D. id_F021_fw_0110  //////
}
