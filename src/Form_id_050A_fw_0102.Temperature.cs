/*
 * Validates the temperature setpoints typed into the form's text boxes and commits each accepted
 * value. The boxes cover the temperature correction, day, night and depression setpoints for
 * heating and cooling, and the minimum and maximum relative correction bounds. Each box follows
 * one cycle: its Enter handler snapshots the current text. Pressing Return or moving focus away
 * then parses the text as a double, range-checks it, scales it to hundredths and passes it to
 * SetMaskValue with a per-box index, under a lock on the form. A rejected or unparsable entry
 * shows a message box and rolls the text back to the snapshot. The setpoint boxes share one
 * snapshot field, lastvalue, while the bound boxes keep theirs in valueminreltempcorr and
 * valuemaxreltempcorr, which the correction box also reads as its limits.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0102 : Form
    {
        /// <summary>
        /// Commits the temperature correction when Return is pressed and ignores every other key.
        /// Its limits are not constants but the strings valueminreltempcorr and
        /// valuemaxreltempcorr. Whatever the two bound boxes last accepted, or held when they were
        /// entered, therefore decides the range here.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        // Holding the form's monitor keeps the device write and the rollback
                        // update together with respect to any other code that locks this same form
                        // instance.
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths and rounds to the nearest integer, which absorbs
                        // binary float error: 0.29 * 100 is 28.999999999999996 and becomes 29, and
                        // -1.5 becomes -150. Convert.ToInt64 rounds exact halves to even, so 0.125
                        // gives 12.5 and then 12.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text)) * 100);
                        // Index 11 identifies this box's value; every box in this form passes its
                        // own index, so a copied handler must get a new number here too.
                        this.SetMaskValue(0xffff, tempSText, 11);
                        // Only an accepted value becomes the new rollback text, so a later
                        // rejected entry restores the last accepted one rather than the rejected
                        // text.
                        lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current bound strings, so it shows the
                        // same limits the check just used, e.g. "Only number (-5 ->5)".
                        string echtext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string mestext = "Value out of range";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // lastvalue is shared by all setpoint boxes and holds whatever the most
                        // recent Enter handler or successful commit among them stored.
                        this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {

                // Reached on any exception inside the try: a parse failure of the box text or of a
                // bound string, an overflow in Convert.ToInt64, or anything SetMaskValue throws.
                // All of these get the same range message as an out-of-range number.
                string echtext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string mestext = "Value out of range";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return path whenever focus leaves the box. A value typed without pressing
        /// Return is still committed, and a value already committed with Return is validated and
        /// written again when the user tabs away.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same closed range [min, max] as the Return path, read from the bound strings at
                // the moment focus leaves.
                if ((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: text 2.75 becomes 275 and text -0.4 becomes -40, both passed with
                    // index 11.
                    Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text)) * 100);
                    this.SetMaskValue(0xffff, tempSText, 11);
                    // Recording the accepted text here keeps the next rejection in any setpoint
                    // box from restoring an older value.
                    lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // The range in the message is rebuilt from the bound strings, as in the Return
                    // path.
                    string echtext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string mestext = "Value out of range";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // Rolls back to the shared snapshot, so the box never keeps rejected text
                    // after focus leaves.
                    this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {


                // Parse and write failures on leaving are reported with the same range message and
                // rollback as out-of-range numbers.
                string echtext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string mestext = "Value out of range";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the day heating setpoint text into the shared lastvalue when the box gains
        /// focus. Every edit session of this box therefore starts with a known rollback value.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating setpoint on Return, using fixed limits instead of the relative
        /// correction bounds.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts -200 < x <= 199.99, exclusive at the lower end and inclusive at the
                    // upper end. x = 199.99 gives true ^ false; x = -200 gives true ^ true =
                    // false; x = 200 gives false ^ false = false.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 21.5 becomes 2150, -10.25 becomes -1025, and the upper limit
                        // 199.99 becomes 19999.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                        // Index 14 carries the day heating setpoint.
                        this.SetMaskValue(0xffff, tempSText, 14);
                        // The accepted text replaces the Enter snapshot, so a later bad entry in
                        // the same focus session falls back to this value.
                        lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Title and body both show the fixed range text.
                        string echtext = "Only number (-199,99 -> +199,99)";
                        string mestext = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Restores the text stored by this box's Enter handler or by the last
                        // successful commit of any setpoint box.
                        this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Catches FormatException from empty or non-numeric text, as well as anything
                // raised while writing, and rolls back the same way as a range failure.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves, so tabbing away commits the day heating setpoint even if Return
        /// was never pressed.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same fixed range as the Return path: above -200 and at most 199.99.
                if ((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 18.04 gives 1804 after rounding absorbs the float error of 18.04 *
                    // 100.
                    Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                    // Same index 14 as the Return path, so both paths overwrite the same value.
                    this.SetMaskValue(0xffff, tempSText, 14);
                    lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // A value such as 250 or -200 ends here with the fixed range message.
                    string echtext = "Only number (-199,99 -> +199,99)";
                    string mestext = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // After the rollback the text shows the last accepted or snapshotted value,
                    // not the rejected entry.
                    this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Non-numeric text typed before leaving is reported and discarded here.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Snapshots the night heating setpoint into lastvalue, replacing whatever another box
        /// stored there.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating setpoint on Return with the same fixed range as the day
        /// setpoint.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // x = 16 gives true ^ false and is accepted; x = -250 gives true ^ true and x
                    // = 300 gives false ^ false, both rejected.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 16 becomes 1600 and -3.5 becomes -350.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                        // Index 15 carries the night heating setpoint.
                        this.SetMaskValue(0xffff, tempSText, 15);
                        lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown only for a number outside the fixed range; parse errors reach the
                        // catch below instead.
                        string echtext = "Only number (-199,99 -> +199,99)";
                        string mestext = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Rollback to the snapshot taken when this box was entered, unless a
                        // commit since then replaced it.
                        this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the night heating setpoint when focus leaves, so the value is written again if
        /// it was already committed with Return.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same fixed range as the Return path.
                if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                    // Writes to index 15 like the Return path.
                    this.SetMaskValue(0xffff, tempSText, 15);
                    lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string echtext = "Only number (-199,99 -> +199,99)";
                    string mestext = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // Restores the shared snapshot after a rejected value.
                    this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Parse or write failures on leaving get the same message and rollback.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Snapshots the depression heating setpoint into the shared lastvalue on focus.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the depression heating setpoint on Return with the same fixed range as the other
        /// heating setpoints.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts -200 < x <= 199.99; for example 12 passes and 199.995 fails because
                    // it exceeds 199.99.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 12 becomes 1200 and -0.01 becomes -1.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);
                        // Index 16 carries the depression heating setpoint.
                        this.SetMaskValue(0xffff, tempSText, 16);
                        lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string echtext = "Only number (-199,99 -> +199,99)";
                        string mestext = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Restores the snapshot from this box's Enter handler or the most recent
                        // commit.
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Non-numeric input is caught here and rolled back like an out-of-range value.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write when focus leaves the depression heating box.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same fixed range as the Return path.
                if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);
                    // Writes to index 16, matching the Return path.
                    this.SetMaskValue(0xffff, tempSText, 16);
                    lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string echtext = "Only number (-199,99 -> +199,99)";
                    string mestext = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // Rolls back to the shared snapshot after rejection.
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Parse and write errors on leaving end here.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the day cooling setpoint into lastvalue on focus.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the day cooling setpoint on Return. The cooling setpoints share the heating
        /// setpoints' fixed range and differ only in their index.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // x = 26 gives true ^ false and passes; x = 199.991 gives false ^ false and
                    // fails.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 26 becomes 2600 and 24.75 becomes 2475.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text)) * 100);
                        // Index 17 carries the day cooling setpoint.
                        this.SetMaskValue(0xffff, tempSText, 17);
                        lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string echtext = "Only number (-199,99 -> +199,99)";
                        string mestext = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Restores the snapshot after a rejected number.
                        this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Catches parse failures and any exception from the write, then rolls back.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the day cooling setpoint on focus loss, repeating any write already done with
        /// Return.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same fixed range as the Return path.
                if ((Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text)) * 100);
                    // Writes to index 17, matching the Return path.
                    this.SetMaskValue(0xffff, tempSText, 17);
                    lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string echtext = "Only number (-199,99 -> +199,99)";
                    string mestext = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // Rollback to the shared snapshot.
                    this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Parse and write errors on leaving are handled the same way as on Return.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the night cooling setpoint into lastvalue on focus.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the night cooling setpoint on Return with the fixed range.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts -200 < x <= 199.99, as for every fixed-range setpoint.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 28.3 becomes 2830, with rounding removing the float error of
                        // 28.3 * 100.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text)) * 100);
                        // Index 18 carries the night cooling setpoint.
                        this.SetMaskValue(0xffff, tempSText, 18);
                        lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string echtext = "Only number (-199,99 -> +199,99)";
                        string mestext = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Restores the shared snapshot.
                        this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Non-numeric text is rejected here and rolled back.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the night cooling setpoint when focus leaves.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same fixed range as the Return path.
                if ((Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text)) * 100);
                    // Writes to index 18, matching the Return path.
                    this.SetMaskValue(0xffff, tempSText, 18);
                    lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string echtext = "Only number (-199,99 -> +199,99)";
                    string mestext = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // Rollback to the shared snapshot.
                    this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Parse and write errors on leaving end here.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the depression cooling setpoint into lastvalue on focus.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the depression cooling setpoint on Return with the fixed range.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // x = 30 passes; x = -200 fails because the lower test is inclusive and both
                    // sides of the XOR are then true.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 30 becomes 3000 and 30.005 becomes 3000 or 3001, depending on
                        // float rounding of the product.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text)) * 100);
                        // Index 19 carries the depression cooling setpoint.
                        this.SetMaskValue(0xffff, tempSText, 19);
                        lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string echtext = "Only number (-199,99 -> +199,99)";
                        string mestext = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Restores the snapshot.
                        this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Catches parse failures and write errors, then rolls back.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the depression cooling setpoint when focus leaves.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same fixed range as the Return path.
                if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text)) * 100);
                    // Writes to index 19, matching the Return path.
                    this.SetMaskValue(0xffff, tempSText, 19);
                    lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string echtext = "Only number (-199,99 -> +199,99)";
                    string mestext = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // Rollback to the shared snapshot.
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Parse and write errors on leaving end here.
                string echtext = "Only number (-199,99 -> +199,99)";
                string mestext = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Snapshots into valueminreltempcorr rather than lastvalue. That field is both this box's
        /// rollback text and the lower limit the correction box checks against, so merely entering
        /// this box sets that limit to the box's current text.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the minimum relative correction on Return; an accepted value immediately becomes
        /// the lower limit for the correction box.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts -200 < x <= 0. x = -12.5 gives true ^ false; x = 0.5 gives false ^
                    // false = false; x = -200 gives true ^ true = false.
                    if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The bound is negated before scaling, so index 32 receives a non-negative
                        // magnitude in hundredths. For example, -12.5 becomes 12.5 and then 1250,
                        // and 0 stays 0.
                        Int64 tempSText = Convert.ToInt64(((Double)(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -1)) * 100);
                        // Index 32 carries the minimum bound.
                        this.SetMaskValue(0xffff, tempSText, 32);
                        // Storing the accepted text updates both the rollback value and the
                        // correction box's lower limit in one step, inside the lock.
                        valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message shows this box's own range, not the correction range.
                        string echtext = "Only number (-199,99 -> 0)";
                        string mestext = "Only number (-199,99 -> 0)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Rolls back to the bound field itself, leaving the correction box's lower
                        // limit unchanged.
                        this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (System.Exception)
            {
                // A non-numeric entry here never reaches valueminreltempcorr, so the correction
                // box keeps a parsable lower limit as long as the snapshot was parsable.
                string echtext = "Only number (-199,99 -> 0)";
                string mestext = "Only number (-199,99 -> 0)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Commits the minimum bound when focus leaves; it validates and writes the same way as the
        /// Return path.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same range -200 < x <= 0 as the Return path.
                if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Same negation: -7.25 becomes 725 at index 32.
                    Int64 tempSText = Convert.ToInt64(((Double)(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -1)) * 100);
                    this.SetMaskValue(0xffff, tempSText, 32);
                    // Updates the correction box's lower limit as soon as the value is accepted.
                    valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string echtext = "Only number (-199,99 -> 0)";
                    string mestext = "Only number (-199,99 -> 0)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(echtext, mestext, buttons);
                    // Restores the previous bound text.
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (System.Exception)
            {
                // Parse and write errors on leaving roll back to the previous bound.
                string echtext = "Only number (-199,99 -> 0)";
                string mestext = "Only number (-199,99 -> 0)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }


        /// <summary>
        /// Snapshots into valuemaxreltempcorr. That field is the rollback text for this box and the
        /// upper limit the correction box checks against.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the maximum relative correction on Return; an accepted value immediately becomes
        /// the correction box's upper limit.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts 0 <= x <= 199.99, with both ends inclusive, unlike the minimum
                    // bound. x = 0 gives true ^ false; x = -0.01 gives true ^ true = false; x =
                    // 250 gives false ^ false = false.
                    if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Sent as is, not negated: 37.5 becomes 3750.
                        Int64 tempSText = Convert.ToInt64(((Double)Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text)) * 100);
                        // Index 33 carries the maximum bound.
                        this.SetMaskValue(0xffff, tempSText, 33);
                        // After this, the correction box accepts values up to the new maximum.
                        valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message shows the maximum bound's own range.
                        string echtext = "Only number (0 -> 199,99)";
                        string mestext = "Only number (0 -> 199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(echtext, mestext, buttons);
                        // Restores the previous bound text, so the correction box's upper limit
                        // stays unchanged.
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (System.Exception)
            {
                // Empty or non-numeric input leaves valuemaxreltempcorr as it was and rolls the
                // box back to it.
                string echtext = "Only number (0 -> 199,99)";
                string mestext = "Only number (0 -> 199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(echtext, mestext, buttons);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
    }
}
