/*
 * Turns text typed into temperature and humidity fields into numbers and writes them out through
 * SetValue, or through SetMaskValue for the step value. It also switches a fixed set of unit
 * labels between °F and °C. Each field follows one pattern: its Enter handler saves the current
 * text in the shared lastvalue field. Its KeyDown handler (on Return) and its Leave handler then
 * both parse the text, test a range, scale the number and write it. A value that fails the range
 * test, or that throws while being parsed or written, is not kept: a message box is shown and the
 * text is put back to lastvalue. Because all fields share that one lastvalue, a revert restores
 * the right text only if this field's Enter ran after any other field last set it.
 */
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {

        /// <summary>
        /// Commits the step value when focus leaves the field. It writes the value with a byte mask
        /// instead of as a whole value, and a rejected or unparsable entry is reverted to
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR accepts a value only when it is at most 2.55 and also above -0.01,
                // so the step in hundredths fits the low byte. For example, 1.5 passes because only
                // the first test is true. A value of -1 is rejected because both tests are true,
                // and 10 is rejected because both are false.
                if (Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01)
                {
                    // The write and the lastvalue update run under a lock on the form instance, so
                    // other code that locks the same object cannot interleave with them.
                    Monitor.Enter(this);
                    // The value is scaled to hundredths. Convert.ToInt64 rounds halves to even,
                    // so 0.125 becomes 12.5, which is sent as 12.
                    ushort value = unchecked((ushort)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100));
                    // The 0xFF mask and step1 are passed through unchanged to SetMaskValue. This
                    // is the only field in the form that is written with a mask rather than with
                    // SetValue.
                    this.SetMaskValue(0xFF, value, step1);
                    // lastvalue is updated only after a successful write, so a later rejected
                    // entry restores the last value that was sent to the device.
                    lastvalue = Tb_Temperature_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range input is not sent; the user is shown the message and the field
                    // goes back to the remembered text.
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                    // lastvalue holds the text stored by the most recent Enter handler, or the
                    // last text this form accepted, so the field shows that text again instead of
                    // the rejected input.
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached when the text does not parse, or when a call inside the accepted branch
                // throws. Because lastvalue is assigned only after the write, a failed write still
                // reverts the field to the earlier accepted text.
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Remembers the text on focus so that a rejected edit can be undone when the user presses
        /// Return or leaves the field.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Overwrites the single lastvalue shared by every field, so the revert text always
            // belongs to whichever field most recently gained focus.
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// Only the Return key commits the value; every other key passes through without any check.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // The try covers both the parse and the write, so one catch handles bad text and
            // failures inside SetValue in the same way.
            try
            {
                // Keys.Return has the same value as Keys.Enter, so the main Enter key matches.
                // e.Handled is left false, so the key press still goes on to the text box's normal
                // handling.
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR test as the step field: the value is accepted when it lies in
                    // (-200.00, 199.99].
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200.00)
                    {
                        // The lock is taken only after the range test has passed, so rejected or
                        // unparsable input never holds it.
                        Monitor.Enter(this);
                        // Stored in hundredths as a signed long, so 21.5 becomes 2150 and -10.25
                        // becomes -1025.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        // The scaled number is passed first and the target second. Every
                        // temperature and humidity field uses this order, with only the target
                        // changed.
                        this.SetValue(value, setoutsidetemp);
                        // Recording the accepted text means that, if the user then types something
                        // invalid and leaves without pressing Return, the Leave handler reverts to
                        // this value.
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // A value of exactly -200 ends here because both comparisons are true, and
                        // 200 ends here because both are false.
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // The field goes back to the remembered text, but nothing is written, so
                        // the previously written value stays in effect.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }


        }

        /// <summary>
        /// Leaving the field commits the value a second time. Pressing Return and then tabbing away
        /// therefore calls SetValue twice with the same number.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {
            // Leave fires whenever focus moves away, including after a Return that was rejected.
            // At that point the text has already been reverted to lastvalue, so it passes the test
            // again and is written once more.
            try
            {
                // Text that parses as NaN makes both comparisons false, so the XOR is false and
                // NaN is rejected. Positive infinity fails both tests and negative infinity passes
                // both, so each is rejected too.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest whole number and does not truncate,
                    // which absorbs floating-point error. For example, 0.29 × 100 is
                    // 28.999999999999996 as a double and is sent as 29.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    this.SetValue(value, setoutsidetemp);
                    // Updated only after SetValue returns, so the text saved here is always one
                    // that was written.
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    // After this revert, the text no longer matches what the user typed, and the
                    // next Enter on any field replaces lastvalue again.
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached on parse failure, or if SetValue throws. The message is the same as for
                // a range failure, so the user cannot tell the two apart.
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves this field's text on focus. Leaving the previous field runs before this, so that
        /// field's revert used its own saved text.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// Writes to minoutsidetemp through the same parse, range, scale and write steps as the
        /// setpoint field.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys, including digits and Backspace, are not checked here. Only Return
                // triggers a commit.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted range is (-200.00, 199.99], the same as the other temperature
                    // fields.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200.00)
                    {
                        // Taken after the range test, so the write and the lastvalue update for
                        // this field happen together under the form lock.
                        Monitor.Enter(this);
                        // Scaled by 100 before the write to minoutsidetemp, so 5 becomes 500.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        this.SetValue(value, minoutsidetemp);
                        // Lets a later rejected entry, on Return or on Leave, return to this
                        // accepted text.
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // The Min field reverts to lastvalue, which is the text saved when this
                        // field gained focus or the last value it accepted.
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Handles empty or non-numeric text and any exception from the write. The text is
                // reverted and nothing new is stored.
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }



        }

        /// <summary>
        /// Commits the Min value again on leaving, with the same test and scaling as the Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    // A negative value keeps its sign through the scaling, so -40 becomes -4000
                    // and is written to minoutsidetemp.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    this.SetValue(value, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    // Reverts without writing. A value that was rejected here leaves the last
                    // written value unchanged.
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves the Max field's text so that invalid input can be reverted to it.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// Writes to maxoutsidetemp on Return, using the same range and ×100 scaling as the other
        /// outside temperature fields.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted range is (-200.00, 199.99]. No ordering against the Min field is
                    // checked here.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // 199.99 × 100 is not exact as a double, but Convert.ToInt64 rounds to the
                        // nearest whole number, so the top of the range is sent as 19999.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        this.SetValue(value, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Reverts the Max field to the text remembered in lastvalue.
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }

        }

        /// <summary>
        /// Writes the Max value again on leaving. After an accepted Return, this sends the same
        /// number a second time.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                    // The same scaled value that the Return handler sends is written here to
                    // maxoutsidetemp.
                    this.SetValue(value, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                // Handles unparsable text or a failed write by showing the range message and
                // restoring lastvalue.
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves the DHW setpoint text on focus, replacing whatever another field stored in
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// Writes setdhwtemp on Return. The test, scaling and revert are the same as for the
        /// outside temperature setpoint.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted range is (-200.00, 199.99], scaled by 100 like the outside
                    // temperature fields.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths, so 60 becomes 6000 and 55.25 becomes
                        // 5525.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        this.SetValue(value, setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Reverts without writing, so the last setdhwtemp value written stays in
                        // effect.
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Commits the DHW setpoint again when focus leaves, whether or not Return was pressed
        /// first.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    // The same ×100 conversion as the Return handler, so both paths send an
                    // identical number for the same text.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                    this.SetValue(value, setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves the DHW minimum text so that a rejected entry can be restored.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The minimum for this field is range-checked on its own; it is not compared
                    // with the setpoint or with the Max field.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // A negative minimum such as -5.5 passes the test and is sent as -550.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        this.SetValue(value, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Restores the text saved in lastvalue, which belongs to this field as
                        // long as no other field's Enter ran in between.
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }


        }

        /// <summary>
        /// Writes mindhwtemp again on leaving, using the same test and scaling as the Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                    // Written only after the range test, and lastvalue follows the write, so a
                    // failure here leaves lastvalue at the earlier accepted text.
                    this.SetValue(value, mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the DHW maximum text on focus.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Writes maxdhwtemp on Return, using the same steps as the other DHW fields.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted range is (-200.00, 199.99], with no ordering against the DHW
                    // minimum or the setpoint.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths, so 70 becomes 7000.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        this.SetValue(value, maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                // Handles unparsable text or a failed write by reverting to lastvalue.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }

        }

        /// <summary>
        /// Writes maxdhwtemp again on leaving the field.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    // The same number the Return handler would send for the same text.
                    this.SetValue(value, maxdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves the heating curve text so that a rejected entry can be restored.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        /// <summary>
        /// Writes setheatingcurve on Return. Unlike the temperature fields, it sends the whole
        /// number without scaling.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits the value. Typing alone never writes.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts a value that is at most 4.0 and at least 1.0, and it must be
                    // whole, so 1 to 4 is accepted. For example, 0, 0.5 and 2.5 are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.0 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                    {
                        Monitor.Enter(this);
                        // This value is not scaled; it is sent as a whole number.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        // Sends the unscaled value, so an entry of 3 reaches SetValue as 3.
                        this.SetValue(value, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Text such as 2.5, or 2,5 under a culture that uses a decimal comma,
                        // fails the % 1 test and lands here even though it is inside 1 to 4.
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }

        }

        /// <summary>
        /// Commits the heating curve again on leaving the field, with the same whole-number test.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same acceptance range as the Return handler: the whole numbers 1 to 4.
                if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.0 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                {
                    Monitor.Enter(this);
                    // Because the % 1 test has already required a whole number, Convert.ToInt64
                    // does no rounding here.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    this.SetValue(value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", System.Windows.Forms.MessageBoxButtons.OK);
                // Handles text that does not parse, for example an empty field, by restoring
                // lastvalue.
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }

        }

        /// <summary>
        /// Only the unit labels are changed; values already typed or written to the device are not
        /// converted. Any combo text other than exactly "°F" or "°C" leaves the labels as they are.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two ifs are checked independently, and at most one of them can match the current
            // text.
            if (Cb_Temperature_OperationMode.Text == "°F")
            {
                // Both branches set the same thirteen labels. A label added to one list must also
                // be added to the other, or it keeps its old unit after a switch.
                label22.Text = "°F";
                label23.Text = "°F";
                label27.Text = "°F";
                label36.Text = "°F";
                label37.Text = "°F";
                label47.Text = "°F";
                label51.Text = "°F";
                label28.Text = "°F";
                label40.Text = "°F";
                label41.Text = "°F";
                label29.Text = "°F";
                label44.Text = "°F";
                label45.Text = "°F"; 
            }
            // String == is an exact ordinal comparison, so text with extra spaces or without the
            // degree sign matches neither branch.
            if (Cb_Temperature_OperationMode.Text == "°C")
            {
                label22.Text = "°C";
                label23.Text = "°C";
                label27.Text = "°C";
                label36.Text = "°C";
                label37.Text = "°C";
                label47.Text = "°C";
                label51.Text = "°C";
                label28.Text = "°C";
                label40.Text = "°C";
                label41.Text = "°C";
                label29.Text = "°C";
                label44.Text = "°C";
                label45.Text = "°C";
            }

        }


        /// <summary>
        /// Saves the current text so that invalid humidity input can be reverted.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            // Overwrites the shared lastvalue with the humidity setpoint text.
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// Writes setrh on Return, with the same lock, scaling and revert pattern as the
        /// temperature fields.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts a value that is at most 100.0 and above -0.01, so the
                    // accepted range is (-0.01, 100]. For example, 0 and -0.005 both pass.
                    if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Stored in hundredths, so 45.5% becomes 4550. An input of -0.005 gives
                        // -0.5, which rounds to even and is sent as 0.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        // The value is written as hundredths of a percent, so 100 is sent as
                        // 10000.
                        this.SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Reverts without writing. For example, 101 fails the first test and ends
                        // here.
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Humidity_SetRH.Text = lastvalue;
            }

        }

        /// <summary>
        /// Writes setrh again on leaving the field.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same (-0.01, 100] range and ×100 scaling as the Return handler for setrh.
                if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    // The same conversion as the Return handler, so 62.5 becomes 6250 on either
                    // path.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                    this.SetValue(value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult Vysledek =
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                // An empty or non-numeric humidity field is reverted to lastvalue here.
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the minimum humidity text so that invalid input can be restored.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Writes minrh on Return. The humidity Min field here has no Leave handler, so only Return
        /// commits it.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted range is (-0.01, 100], scaled by 100 before the write to minrh. No
                    // check against the setpoint is made.
                    if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100.0 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths, so 30 becomes 3000 and 100 becomes
                        // 10000, the largest value accepted.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        this.SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult Vysledek =
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Reverts the field to lastvalue. A value such as -1 ends here because
                        // both comparisons are true.
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult Vysledek =
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                // Restores the saved text after parse failure or a failed write, leaving the last
                // written minrh value unchanged.
                Tb_Humidity_MinRH.Text = lastvalue;
            }

        }



    }
}
