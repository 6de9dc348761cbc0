/*
 * Validates and commits the temperature entries of this form: heating and cooling setpoints, two
 * relative correction limits and a user-setting minimum. Enter handlers save the text a box holds
 * when it gets focus. The KeyDown handler (on Return) and the Leave handler of each box parse the
 * text, check a range, scale the number to hundredths as an Int64 and pass it to SetMaskValue with
 * an index for that box, then save the accepted text. A rejected or unparseable entry shows a
 * message box and puts the saved text back without writing anything. Seven boxes share the
 * lastvalue field for that saved text, while the two correction boxes each keep their own field,
 * and every SetMaskValue call runs inside a Monitor lock on the form instance.
 */
namespace Caldelio
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    #endregion

    public partial class Form_id_F020_fw_0112 : Form
    {

        #region Methods

        /// <summary>
        /// Commits the day heating setpoint when Return is pressed, using index 14 for
        /// SetMaskValue. A rejection restores lastvalue, which holds whatever the last Enter
        /// handler or successful commit of any box sharing that field stored.
        /// </summary>
        void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers validation and the write. Any other key returns at once, so
                // typing edits the text freely until Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                    {
                        // The lock on the form instance covers both the SetMaskValue call and the
                        // lastvalue update, so other code that locks the same form sees either
                        // both changes or neither. Monitor is reentrant, so the same thread can
                        // take it again.
                        System.Threading.Monitor.Enter(this);

                        // Scales the value to whole hundredths: 21.5 gives 2150 and -5 gives -500.
                        // Convert.ToInt64 rounds to the nearest integer rather than truncating, so
                        // a product that lands a hair below a whole number in floating point does
                        // not lose a hundredth.
                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100)));

                        // Index 14 belongs to this box. Its Leave handler passes the same index,
                        // so the two handlers must stay in step if it changes. Negative
                        // temperatures arrive here as negative mvalue.
                        SetMaskValue(65535, mvalue, 14);

                        // The restore value moves forward only after a successful write, so a
                        // later rejected entry falls back to this committed text.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached when the text parses but is out of range. Nothing is written,
                        // and the box gets its saved text back after the user closes the dialog.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Catches any exception from the try block, for example a FormatException from
                // text like "abc" or an empty box. The user gets the same range message and the
                // box is reset to its saved text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }



        }

        /// <summary>
        /// Performs the same check and write as the KeyDown handler, without a key filter, whenever
        /// focus leaves the box, so tabbing or clicking away also commits. After a Return commit,
        /// leaving the box calls SetMaskValue a second time with the same value.
        /// </summary>
        void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {


                // Same range as on Return: above -200 and at most 199.99.
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100)));

                    // Uses the same index 14 as the Return path, so both ways of committing reach
                    // the same target.
                    SetMaskValue(65535, mvalue, 14);

                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    result = MessageBox.Show(message, caption, buttons);
                    // Focus still moves on after a rejection. The box is simply left holding the
                    // last accepted or entered text.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text after a parse or write failure, so the box never keeps
                // unparseable text after focus leaves.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }







        /// <summary>
        /// Saves the night heating text on entry so a rejected edit can restore it. The field is
        /// shared, so entering another box that shares it overwrites this snapshot.
        /// </summary>
        void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Return handler for the night heating setpoint, writing through index 15 and otherwise
        /// matching the day heating logic.
        /// </summary>
        void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, 199.99 is accepted, while 200 fails the first comparison and is
                    // rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // -5 becomes -500 and 199.99 becomes 19999, so accepted values stay within
                        // four digits of hundredths.
                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100)));

                        // Index 15 is shared with the night heating Leave handler.
                        SetMaskValue(65535, mvalue, 15);

                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved when the box was entered or last committed.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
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
                // Parse or write failures also restore the saved night heating text.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the night heating setpoint when focus leaves, with the same range and index 15.
        /// </summary>
        void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100)));

                    // Index 15 again, matching the Return path.
                    SetMaskValue(65535, mvalue, 15);

                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the saved text, and nothing is written.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }



            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }

        }







        /// <summary>
        /// Saves the depression heating text on entry into the shared lastvalue field.
        /// </summary>
        void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Return handler for the depression heating setpoint, writing through index 16.
        /// </summary>
        void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // 12.34 gives about 1234 after rounding to the nearest integer.
                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100)));

                        // Index 16 is shared with this box's Leave handler.
                        SetMaskValue(65535, mvalue, 16);

                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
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
                // Restores the depression heating box after an exception.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Commits the depression heating setpoint when focus leaves, with index 16.
        /// </summary>
        void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100)));

                    // Same index as the Return path.
                    SetMaskValue(65535, mvalue, 16);

                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text is replaced by the saved value.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }







        /// <summary>
        /// Saves the day cooling text on entry into the shared lastvalue field.
        /// </summary>
        void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Return handler for the day cooling setpoint, writing through index 17, with the same
        /// -200 to 199.99 range as the heating setpoints.
        /// </summary>
        void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // 22 gives 2200, and -199.99 gives -19999.
                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100)));

                        // Index 17 is shared with the day cooling Leave handler.
                        SetMaskValue(65535, mvalue, 17);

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
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Restores the day cooling box after a parse or write failure.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the day cooling setpoint when focus leaves, with index 17.
        /// </summary>
        void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100)));

                    // Same index as the Return path.
                    SetMaskValue(65535, mvalue, 17);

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
        /// Saves the night cooling text on entry into the shared lastvalue field.
        /// </summary>
        void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Return handler for the night cooling setpoint, writing through index 18.
        /// </summary>
        void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100)));
                        // Index 18 is shared with this box's Leave handler.
                        SetMaskValue(65535, mvalue, 18);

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
        /// Commits the night cooling setpoint when focus leaves, with index 18.
        /// </summary>
        void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100)));

                    // Same index as the Return path.
                    SetMaskValue(65535, mvalue, 18);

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
        /// Saves the depression cooling text on entry into the shared lastvalue field.
        /// </summary>
        void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Return handler for the depression cooling setpoint, writing through index 19.
        /// </summary>
        void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100)));

                        // Index 19 is shared with this box's Leave handler, and it is the last of
                        // the six setpoint indices, which run from 14 to 19.
                        SetMaskValue(65535, mvalue, 19);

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
        /// Commits the depression cooling setpoint when focus leaves, with index 19.
        /// </summary>
        void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100)));

                    // Same index as the Return path.
                    SetMaskValue(65535, mvalue, 19);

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
        /// This box has its own restore field, valueminreltempcorr, so focus moving through boxes
        /// that share lastvalue cannot overwrite its saved text.
        /// </summary>
        void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }









        /// <summary>
        /// Commits the lower relative correction limit on Return. The accepted range is above -200
        /// and at most 0, and the sign is flipped before the write.
        /// </summary>
        void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only for -200 < value <= 0. For -12.5 it is true ^ false, so
                    // the value is accepted, and 0 is accepted the same way. For 0.5 it is false ^
                    // false, and for -200 it is true ^ true, so both are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // Multiplying by -100 turns the non-positive entry into a non-negative
                        // count of hundredths: -12.5 gives 1250 and 0 gives 0.
                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100)));

                        // Index 32 is shared with this box's Leave handler.
                        SetMaskValue(65535, mvalue, 32);

                        // Updates the box's own restore field only after the write has gone
                        // through.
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
                        // Restores from valueminreltempcorr, not lastvalue.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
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
        /// Commits the lower correction limit when focus leaves, with the same range, sign flip and
        /// index 32.
        /// </summary>
        void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Accepts -200 < value <= 0, just as the Return path does.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // Same negation as on Return, so -0.5 gives 50.
                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100)));

                    SetMaskValue(65535, mvalue, 32);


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
                // Restores the lower correction box from its own field after an exception.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }

        }






        /// <summary>
        /// Saves the upper correction text into its own field, valuemaxreltempcorr, which no other
        /// box writes.
        /// </summary>
        void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }









        /// <summary>
        /// Upper correction limit on Return. It accepts only values not below zero.
        /// </summary>
        void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys leave the text unvalidated until Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true for 0 <= value <= 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        System.Threading.Monitor.Enter(this);

                        // No sign flip here: 12.5 gives 1250, and the accepted range gives 0 to
                        // 19999.
                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100)));

                        // Index 33 is shared with this box's Leave handler.
                        SetMaskValue(65535, mvalue, 33);

                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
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
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Restores from valuemaxreltempcorr after a parse or write failure.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }



        }

        /// <summary>
        /// Commits the upper correction limit when focus leaves. Because the lower test is a strict
        /// &lt; 0, an entry of 0 is accepted, while -0.01 makes both comparisons true and is
        /// rejected.
        /// </summary>
        void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100)));

                    // Same index 33 as the Return path.
                    SetMaskValue(65535, mvalue, 33);

                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected entry is replaced by the text saved in valuemaxreltempcorr.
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
        /// Saves the minimum user-setting text into the shared lastvalue field, unlike the two
        /// correction boxes above.
        /// </summary>
        void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Return handler for the minimum user-setting temperature, writing through index 34. It
        /// uses the setpoint range (above -200, at most 199.99), not the correction range.
        /// </summary>
        void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // -10 gives -1000 and 18.25 gives 1825.
                        Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100)));

                        // Index 34 is shared with this box's Leave handler.
                        SetMaskValue(65535, mvalue, 34);

                        lastvalue =Tb_Temperature_MinUserSettingsTemp.Text;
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
        /// Commits the minimum user-setting temperature when focus leaves, with index 34.
        /// </summary>
        void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 mvalue = (Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100)));

                    // Same index as the Return path.
                    SetMaskValue(65535, mvalue, 34);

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
                // Restores the saved text after a parse or write failure, which ends the last of
                // the nine validate-and-commit cycles here.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        #endregion

    }


}
