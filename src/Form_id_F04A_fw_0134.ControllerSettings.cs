/*
 * Validates the controller settings typed into text boxes on this form and writes them out as
 * scaled integers. Each box has three handlers. Enter saves the box's text in the shared lastvalue
 * field. KeyDown acts only on Return, and Leave acts whenever focus moves away. Both parse the
 * text as a double, check it against a range and scale it to an integer. Then, while holding the
 * lock on this form, they pass it with an index to SetMaskValue or SetValue and keep the accepted
 * text in lastvalue. Rejected or unparsable input shows a message box and puts lastvalue back into
 * the box, so each box relies on its own Enter having run first.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Caldelio;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_F04A_fw_0134 : Form
    {
        /// <summary>
        /// Runs when the super long push time box gains focus; the saved text is what KeyDown and
        /// Leave put back when an entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // WinForms raises Leave on the control losing focus before Enter on the one gaining
            // it. So the previous box's Leave has already used lastvalue by the time this
            // overwrites it, even though every box shares the field.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from the parse, the conversion or the write ends in the catch below,
            // which shows the same range message as an out-of-range value.
            try
            {
                // Only Return commits the value; every other key is ignored here and the box edits
                // as usual.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        // The lock on this form serialises the write with other code that locks
                        // the same object; the finally releases it even when SetMaskValue throws.
                        Monitor.Enter(this);
                        try
                        {
						// convert realvalue to integer value sent to containe
                        ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
						// temp holds the count of tenths moved into the upper byte, matching the
						// 0xff00 mask sent with index 43. For example 2.5 gives 25, then 25 << 8 =
						// 6400 (0x1900), and 25.5 gives 255 << 8 = 65280 (0xFF00). Convert.ToInt64
						// rounds to the nearest integer, so 2.57 gives 26.
						SetMaskValue(0xff00, temp, 43);
						// The committed text becomes the new fallback, so a later bad entry in
						// this box restores it rather than the text from when focus arrived.
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // An out-of-range number is not written; the user is shown the range and
                        // the box is reset to the last accepted text.
                        string messageBoxText = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for unparsable text or for anything the conversion or SetMaskValue
                // throws; the box is reset the same way as for an out-of-range number.
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Repeats the Return logic without a key check, so moving focus away commits whatever is
        /// in the box. A value already committed with Return is written a second time here.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same culture-dependent parse and 0 to 25.5 range as on Return. Leave cannot keep
                // focus, so on rejection focus still moves on while the box shows the last
                // accepted value.
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
					// convert realvalue to integer value sent to containe
                    ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
					// Same scaling as on Return: tenths shifted into the upper byte, masked with
					// 0xff00, index 43.
					SetMaskValue(0xff00, temp, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves the P band text when the box gains focus, as the fallback for a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The upper limit 6553.5 is 65535 tenths, the largest value a ushort can hold
                    // after scaling by ten.
                    if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                    {
                        // The finally below releases the lock even if the conversion or
                        // SetMaskValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToUInt16 rounds the scaled value to the nearest integer, with
                        // ties going to the even one. For example 12.34 * 10 = 123.4 becomes 123,
                        // and 6553.5 becomes 65535. The whole word is sent with mask 0xffff to
                        // index 26.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10);
                        SetMaskValue(0xffff, ushortvalue, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {

                        // A number outside 0 to 6553.5 is not written; the box goes back to the
                        // last accepted P band text.
                        string messageBoxText = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_Pband.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures and any exception from the conversion or from
                // SetMaskValue, then restores the last accepted text.
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave version of the P band commit: same check, scaling and write, run whenever focus
        /// leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Same scaling as on Return, e.g. 50 is sent as 500 in the full word at index
                    // 26.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10);
                    SetMaskValue(0xffff, ushortvalue, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // No scaling here: the range 0 to 65535 is exactly the ushort range, so the
                    // number is written as entered.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Fractional input is rounded by Convert.ToUInt16, ties to even. For
                        // example 12.6 is sent as 13 and 12.5 as 12. The full word goes with mask
                        // 0xffff to index 27.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xffff, ushortvalue, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xffff, ushortvalue, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the time schedule step text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 255 fits one byte. The value goes unscaled into the upper
                    // byte of index 38, the same index the temperature step handlers use with the
                    // 0x00ff mask.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
						// convert realvalue to integer value sent to containe
                        ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						// For example 15 becomes 15 << 8 = 3840 (0x0F00). A fraction is rounded
						// first, ties to even, so 15.5 gives 16 and 14.5 gives 14.
						SetMaskValue(0xff00, temp, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave version of the time schedule step commit: upper byte of index 38, mask 0xff00.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
					// convert realvalue to integer value sent to containe
                    ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(0xff00, temp, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the edit return time text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound 0.01 rejects zero and negative numbers; the upper bound 255
                    // keeps the whole number within the upper byte.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
                    {
                        Monitor.Enter(this);
						// convert realvalue to integer value sent to containe
                        ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						// Example: 30 becomes 30 << 8 = 7680 (0x1E00), written with mask 0xff00 to
						// index 41.
						SetMaskValue(0xff00, temp, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave version of the edit return time commit, with the same 0.01 to 255 range and index
        /// 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
                {
                    Monitor.Enter(this);
					// convert realvalue to integer value sent to containe
                    ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(0xff00, temp, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves the temperature step text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempStep.Text;
        }

        private void Tb_ControllerSettings_TempStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2.55 is counted in hundredths, which fit one byte (0 to 255).
                    if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
						// convert realvalue to integer value sent to containe
                        ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100));
						// Unlike the other byte fields, the value stays unshifted in the lower
						// byte, matching mask 0x00ff at index 38, whose upper byte is the time
						// schedule step. Example: 0.5 * 100 = 50 (0x0032). 2.55 * 100 evaluates to
						// just under 255 in floating point, and Convert.ToInt64 rounds it to 255.
						SetMaskValue(0x00ff, temp, 38);
						lastvalue = Tb_ControllerSettings_TempStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_TempStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave version of the temperature step commit: hundredths in the lower byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
                {
                    Monitor.Enter(this);
					// convert realvalue to integer value sent to containe
                    ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100));
					SetMaskValue(0x00ff, temp, 38);
					lastvalue = Tb_ControllerSettings_TempStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 2,55)";
                    string caption = "Temperature step";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_TempStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the temperature sensor correction text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
        }

        private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only numbers above -200 and at most 199.99. For -50 the left
                    // test is true and the right false, giving true. For -250 both are true,
                    // giving false. For 300 both are false, giving false.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Scaled to hundredths as a signed 16-bit value, rounded to nearest by
                        // Convert.ToInt16. For example -1.5 becomes -150, and 199.99 * 100 (just
                        // under 19999 in floating point) becomes 19999. The whole value goes
                        // through SetValue to index 36 rather than a masked write.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
                        SetValue(shortvalue, 36);
                        lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                        }
                        finally
                        {
                            // Releases the lock whether or not SetValue succeeded, so a failed
                            // write cannot block later writes.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A rejected correction is not written; the box goes back to the last
                        // accepted text.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave version of the sensor correction commit, using the same XOR range test and
        /// SetValue at index 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
                    SetValue(shortvalue, 36);
                    lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the change-over period text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound 1 rejects zero; whole numbers up to 255 fit the upper byte.
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                    {
                        Monitor.Enter(this);
						// convert realvalue to integer value sent to containe
                        ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
						// Example: 60 becomes 60 << 8 = 15360 (0x3C00), written with mask 0xff00
						// to index 42.
						SetMaskValue(0xff00, temp, 42);
						lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (1 -> 255)";
                        string caption = "Change over period";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave version of the change-over period commit, with the same 1 to 255 range and index
        /// 42.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                {
                    Monitor.Enter(this);
					// convert realvalue to integer value sent to containe
                    ushort temp = (ushort)(Convert.ToInt64( Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
					SetMaskValue(0xff00, temp, 42);
					lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (1 -> 255)";
                    string caption = "Change over period";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the temperature correction text when the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;

        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Scaled to hundredths as a signed 16-bit value and written whole with
                        // SetValue to index 11; for example -0.75 becomes -75. A product outside
                        // -32768 to 32767 makes Convert.ToInt16 throw, and the catch reports it
                        // with the same message.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetValue(shortvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        }
                        finally
                        {
                            // The finally releases the lock even if the conversion or SetValue
                            // throws.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message is built from the same two fields, so it shows the limits in
                        // force when the check failed.
                        string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave version of the temperature correction commit, checked against the same two limit
        /// fields and written to index 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }

        }
        /// <summary>
        /// Saves the day heating temperature text into the shared lastvalue when the box gains
        /// focus.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

    }
}
