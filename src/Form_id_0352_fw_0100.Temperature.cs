/*
 * Takes temperature setpoints, relative temperature corrections and controller timing values typed
 * into text boxes on the form, checks each against a range, scales it to a whole number and passes
 * it to SetMaskValue with a mask and a fixed index. The boxes follow a common cycle: an Enter
 * handler saves the current text, a KeyDown handler acts only on Return, and a Leave handler runs
 * the same check when focus moves away, so a value confirmed with Return is sent again on leaving.
 * Accepted text becomes the new restore point. Text that is out of range or fails to parse brings
 * up a message box and is replaced by the saved text. Most boxes share the lastvalue field, the
 * two relative correction boxes keep their own fields, and every text box write runs while holding
 * Monitor on the form instance.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0352_fw_0100 : Form
    {
        /// <summary>
        /// Acts only when Return is pressed, so typing other keys neither parses the text nor sends
        /// anything; the value is checked and sent as a whole once the user confirms it.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
                {
                    // Holding the lock on the form keeps the shared ushortvalue field, the write
                    // and the new restore point together, so other code that locks the same object
                    // cannot run between these steps.
                    System.Threading.Monitor.Enter(this);
                    // The setpoint is stored in hundredths. For example, 21.5 becomes 2150 and
                    // 19.99 becomes 1999. Convert.ToInt16 rounds a fractional result to the
                    // nearest whole number.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                    // 65535 is the full 16-bit mask used for every hundredths value in this file,
                    // and 17 is this box's index; the night and depression boxes pass 18 and 19
                    // with the same scaling.
                    SetMaskValue(65535, ushortvalue, 17);

                    // Only an accepted value becomes the restore point, so a later bad entry falls
                    // back to the last good one.
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Reached when the text parses but falls outside the window; the text is reset
                    // to lastvalue and nothing is written.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;



                }
               
                }
            }
            catch (Exception)
            {
                // Catches any exception from the try, chiefly a parse failure, and gives it the
                // same message and restore as an out-of-range number.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

               

            }

        }

        /// <summary>
        /// Runs the same check, scaling and write as the Return path, without testing a key. After
        /// Return and then leaving the box, both handlers run, so SetMaskValue receives the same
        /// value twice.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // A negative setpoint keeps its sign through the cast: -5.25 becomes -525 as a
                    // short, and the unchecked conversion stores its two's-complement pattern,
                    // 65011, in the unsigned field.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 17);

                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;



                }

               
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

            }
        }
        /// <summary>
        /// Saves the text as it was on entry so a rejected edit can be undone. Most boxes in this
        /// file share lastvalue, so each box relies on its own Enter having run before its KeyDown
        /// or Leave restores it; otherwise the text of the last entered box would come back.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }



        /// <summary>
        /// Night cooling box, with the same window above -200 and at most 199.99 and the same
        /// hundredths scaling, written at index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                // ^ does not short-circuit, so the text is parsed twice and both parses must
                // succeed before the result is known.
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // -0.5 scales to -50 and is stored as 65486; 18.25 scales to 1825.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 18);

                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;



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
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;



            }



        }

        /// <summary>
        /// Leave handler for the night box. It applies the same rules as the Return path whenever
        /// focus moves away, even when the text was not changed.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The edges fit a 16-bit short: 199.99 becomes 19999 and -199.99 becomes
                    // -19999, well inside the -32768 to 32767 range Convert.ToInt16 accepts.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 18);

                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the depression box text into the shared lastvalue before the user edits it.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Depression cooling box, written at index 19, with the same window and scaling as the day
        /// and night boxes.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // -12.5 scales to -1250 and is stored as 64286, while 7 scales to 700.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        SetMaskValue(65535, ushortvalue, 19);

                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;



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
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

             

            }



        }

        /// <summary>
        /// Leave handler for the depression box, the same steps as its Return path.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The two's-complement conversion matches the Return path, so both handlers
                    // send an identical number for the same text.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 19);

                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;



                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

              

            }




        }

        /// <summary>
        /// This box keeps its own restore field, valueminreltempcorr, so entering another box does
        /// not replace its saved text.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {

            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Minimum relative correction: takes only values above -200 up to 0 and sends their size
        /// as a positive count of hundredths at index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // The window is above -200 and at most 0. For example, -3 gives true ^ false
                    // and is accepted, while 0.5 gives false ^ false and -200 gives true ^ true,
                    // and both are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.00) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 flips the sign so the product is never negative for
                        // an accepted value: -3 becomes 300 and -12.34 becomes 1234 after
                        // Convert.ToUInt16 rounds it.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        SetMaskValue(65535, ushortvalue, 32);

                        // Updates this box's own restore field rather than lastvalue.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message names the 0 upper limit that the check above enforces.
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;



                    }
                }
            }
            catch (Exception)
            {
                // A parse failure restores valueminreltempcorr, not the shared lastvalue.
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

            }



        }

        /// <summary>
        /// Leave handler with the same window, sign flip and index 32 as the Return path.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.00) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // -0.25 becomes 25 and -199.99 becomes 19999.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(65535, ushortvalue, 32);

                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;



                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

            }




        }

        /// <summary>
        /// Saves into valuemaxreltempcorr, the restore field used only by the maximum correction
        /// box.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {

            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Maximum relative correction: takes values above -0.01 up to 199.99 and sends hundredths
        /// unsigned at index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // The lower bound is -0.01, not zero. 0 and 12.5 pass, while -0.01 itself
                    // gives true ^ true and is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        // try/finally releases the lock even when conversion or SetMaskValue
                        // throws, before the outer catch shows the message.
                        try
                        {
                        // Small negatives can pass the check. -0.004 scales to -0.4 and rounds to
                        // 0, but -0.006 scales to -0.6, which Convert.ToUInt16 rejects with an
                        // OverflowException, so the message appears and the text is restored.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(65535, ushortvalue, 33);

                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Shown for values above 199.99 or at or below -0.01.
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;



                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

            }




        }

        /// <summary>
        /// Leave handler for the maximum correction box, with the same locking pattern as its
        /// Return path.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    // The lock is again released in finally, so an exception here still reaches
                    // the catch with the lock freed.
                    try
                    {
                    // 5 becomes 500 and 199.99 becomes 19999.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, ushortvalue, 33);

                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;



                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

            }




        }
        /// <summary>
        /// Saves the minimum user setting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Minimum user setting: signed hundredths in the window above -200 up to 199.99, written
        /// at index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {


                if (e.KeyCode == Keys.Return)
                {


                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // -10 scales to -1000 and is stored as 64536; 16 scales to 1600.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        SetMaskValue(65535, ushortvalue, 34);

                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;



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
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;



            }



        }

        /// <summary>
        /// Leave handler for the minimum user setting, the same steps as the Return path.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The same signed scaling as the Return path is used, so both handlers send
                    // one number for one text.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 34);

                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;



                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;



            }


        }

        /// <summary>
        /// Saves the maximum user setting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Maximum user setting: the same signed hundredths and window as the minimum, written at
        /// index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // 30 becomes 3000 and -1.5 becomes -150, stored as 65386.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                        SetMaskValue(65535, ushortvalue, 35);

                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;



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
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;



            }




        }

        /// <summary>
        /// Leave handler for the maximum user setting, the same steps as the Return path.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 35);

                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;



                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;



            }


        }
        /// <summary>
        /// Nothing is written while allowwrite is false. The caption is compared exactly, so any
        /// text other than the three known ones writes nothing; the checks are separate ifs, but at
        /// most one can match.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    // The 8-bit mask 255 and index 42 carry the mode number. Unlike the text box
                    // writes, this one takes no lock.
                    SetMaskValue(255, 0, 42);

                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(255, 1, 42);

                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(255, 2, 42);


                }
            }


        }
        /// <summary>
        /// Saves the show time text into the shared lastvalue before editing.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }
        /// <summary>
        /// Show time accepts 0 to 25.5 inclusive, stores it in tenths in register 41, and uses an
        /// 8-bit mask.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                // & with >= 0 and <= 25.5 makes both ends inclusive: 0 and 25.5 pass, while -0.1
                // and 25.6 fail. & does not short-circuit, so both parses run and either failure
                // goes to the catch.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort value;

                    // Scaling to tenths turns 1.5 into 15 and 25.5 into 255, the largest value the
                    // 255 mask allows. Convert.ToInt64 rounds, and the range check keeps the
                    // result within 0 to 255, so the ushort cast does not wrap.
                    value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(255, value, 41);

                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    // The caption names the setting, whereas the temperature boxes repeat their
                    // message as the caption.
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;



                }
                }
            }

            catch (Exception)
            {
                // A text that does not parse is treated like an out-of-range number and restored
                // from lastvalue.
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;



            }



        }

        /// <summary>
        /// Leave handler for show time, with the same inclusive range, tenths scaling and index 41.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort value;

                    // 0.4 becomes 4 and 10 becomes 100.
                    value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(255, value, 41);

                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;



                }
            }
            
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;



            }
        }

        /// <summary>
        /// Saves the long push time text into the shared lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Long push time follows the show time rules: 0 to 25.5 inclusive, scaled to tenths, with
        /// mask 255, written at index 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort value;

                        // 2 becomes 20 and 0.5 becomes 5. The result never exceeds 255 once the
                        // range check has passed.
                        value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        SetMaskValue(255, value, 43);

                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        // The caption names this setting so the user can tell which box was
                        // rejected.
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;



                    }
                }
            }
            catch (Exception)
            {
                // A parse failure gives the same message and restores the text saved when the box
                // was entered.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
    }
}
