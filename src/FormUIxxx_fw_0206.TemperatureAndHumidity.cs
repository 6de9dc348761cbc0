/*
 * Handles settings on a Windows Forms screen for temperature, humidity and digital inputs: text
 * typed into boxes is parsed, checked against a fixed range, scaled to an integer and sent to a
 * device, and selections in two combo boxes either relabel units or set latch bits. Every text box
 * follows one flow: its Enter handler saves the current text in the shared lastvalue field, then
 * Return in KeyDown or losing focus in Leave validates and writes, and a rejected or unparsable
 * entry shows a message box and restores lastvalue. Most writes go through SetValue with a scaled
 * value, the two decimal-place boxes pack both counts into one value, the step box does a
 * read-modify-write through mDriver on mStatus and mStatusItem, and the digital-input controls
 * write single bits through SetMaskValue. Every write from a text box runs while holding the
 * monitor on the form instance.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG;
using ESG.RcWare;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : System.Windows.Forms.Form {
        /// <summary>
        /// Holds the register value that the Step1 handlers work on: they refresh it, read it with
        /// GetInt64, merge in the new step and write it back with SetInt64Value, all while holding
        /// the monitor on the form.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Passed to mDriver twice per Step1 write: first to UpdateItem so the value is current,
        /// then to WriteItem so the merged value is sent.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Used in this file only by the Step1 handlers; every other setting here goes out through
        /// SetValue or SetMaskValue.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// When false, a change of the latch-state selection, whether made by code or by the user,
        /// leaves the device untouched.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Each Enter handler stores its box's text here before editing, and the rejection paths
        /// copy it back into their own box, so it holds the previous text of only one box at a
        /// time.
        /// </summary>
        public string lastvalue;
        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.TextBox Tb_Humidity_DecSetPlaces;
        private System.Windows.Forms.TextBox Tb_Humidity_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Humidity_CorrRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MinRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MaxRH;
        /// <summary>
        /// The thirteen labels declared among these fields are the unit captions that the
        /// operation-mode handler switches between °F and °C.
        /// </summary>
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label51;
        /// <summary>
        /// Step1 is the only box here that is written by read-modify-write through mDriver rather
        /// than through SetValue.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Humidity_Step1;
        private System.Windows.Forms.TextBox Tb_Humidity_SetRH;
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR keeps a value only when exactly one comparison holds, so the accepted
                // range is above -200 and up to 199.99. For example, 25 gives true ^ false and is
                // written, -250 gives true ^ true and is rejected, and 300 gives false ^ false and
                // is rejected.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                {
                    // The lock is taken only after the range check passes, so a rejected entry
                    // never touches it. Monitor locks are reentrant, so the same thread can take
                    // this lock again without blocking, while another thread that locks this form
                    // waits until Exit.
                    Monitor.Enter(this);
                    // The device receives hundredths as a whole number, so 45.5 becomes 4550.
                    // Convert.ToInt64 rounds to the nearest integer, with halves going to the even
                    // neighbour, so any digits past the second decimal are rounded off rather than
                    // cut off.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    // maxdhwtemp picks where the scaled value goes. lastvalue is updated only
                    // after this call returns, so a throw from SetValue leaves lastvalue unchanged
                    // and the catch restores it into the box.
                    SetValue(value, maxdhwtemp);
                    // The accepted text is stored as typed, so a later rejection restores, for
                    // example, 45,5 rather than the scaled 4550.
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Message and caption carry the same text, and the range in it is written with
                    // a comma as the decimal separator.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Both rejection paths put back the text captured when the box was entered.
                    // lastvalue is one field shared by every box, so this relies on the box's
                    // Enter handler having run last.
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Any exception in the try block ends here, whether the text failed to parse or
                // SetValue threw, and it gets the same message and restore as an out-of-range
                // value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the heating-curve text before the user edits it, so a rejected entry can be put
        /// back.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }
        /// <summary>
        /// Writes the heating curve when Return is pressed. The Leave handler below repeats the
        /// same check and write, so pressing Return and then moving focus away sends the same value
        /// twice.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            // The try also surrounds the key test, but only the Return branch reaches code that
            // can throw.
            try
            {
                // Only Return triggers validation and the write. Other keys pass through without
                // parsing, so partly typed text is never checked.
                if (e.KeyCode == Keys.Return)
                {
                    // This accepts the whole numbers 1 to 4, for example 0.5 gives true ^ true and
                    // fails. The value is then written as a whole number with no scaling.
                    if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                    {
                        Monitor.Enter(this);
                        // The check above already demands a whole number, so nothing is rounded
                        // here: a text of 3 is sent as 3, with no x100 scaling as used for
                        // temperatures and humidity.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        SetValue(value, setheatingcurve);
                        // Storing the accepted text makes it the restore point if the next entry
                        // in this box is rejected while focus stays here.
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (1 -> 4)";
                        string caption = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures reach this block only after Return, because other keys never
                // parse the text. A stray letter is therefore not reported until Return is pressed
                // or focus leaves.
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write whenever focus leaves, even when the text was not changed,
        /// so an unchanged valid value is written again.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // Example: 2 passes, 2.5 fails the whole-number test although it lies in range,
                // and 5 fails because both comparisons are false.
                if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (1 -> 4)";
                    string caption = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the two exact strings "°F" and "°C" change the unit labels. Any other selection
            // text leaves every label as it was. This handler relabels the screen only and writes
            // nothing to the device.
            if (Cb_Temperature_OperationMode.Text == "°F")
            {
                // Both branches list the same thirteen labels. A unit label added to one list must
                // also go into the other, or it keeps the previous unit after a switch.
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
            // This is a second if rather than else if, but the two texts cannot both match, so at
            // most one branch runs per change.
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
        /// Saves the set-point text so a rejected entry can be restored.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }
        /// <summary>
        /// Writes the humidity set point on Return. It follows the same flow as the heating-curve
        /// handlers, with the humidity range and hundredths scaling in place of the whole-number
        /// check.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is above -0.01 and up to 100, so 0 is allowed because 0
                    // <= -0.01 is false. Accepted values are written in hundredths, so 55.25
                    // becomes 5525.
                    if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds, so 55.256 gives 5525.6 and is sent as 5526.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write on focus loss. Example: 100 passes and is sent as 10000,
        /// 100.5 fails because both comparisons are false, and -5 fails because both are true.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                    SetValue(value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)"; 
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }
        /// <summary>
        /// The minimum, maximum and correction boxes below follow the set-point pattern exactly.
        /// They differ only in the box that is read and the target passed to SetValue.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }
        /// <summary>
        /// Return path for the minimum humidity. The same value is written again by the Leave
        /// handler when focus moves on.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Example: 0 passes because 0 <= -0.01 is false, and it is sent as 0.
                    if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        // minrh selects the target. Nothing compares the minimum with the maximum
                        // or the set point, so each box is checked only against 0 to 100 on its
                        // own.
                        SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same bounds as the Return path, so 12.5 is sent as 1250.
                if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                    SetValue(value, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }
        /// <summary>
        /// Return path for the maximum humidity. The accepted text becomes the restore point only
        /// after the write returns.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        // maxrh selects the target. A maximum below the minimum still passes,
                        // since neither box looks at the other.
                        SetValue(value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    SetValue(value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }
        /// <summary>
        /// Return path for the humidity correction, with the same flow as the set point.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The correction value uses the same bounds and the same x100 scaling as the
                    // other humidity fields, so a negative correction is rejected.
                    if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        // corrh selects the target, so 1.5 is sent as 150.
                        SetValue(value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs the same correction check on focus loss, so -0.5 gives true ^ true and is
                // rejected.
                if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                    SetValue(value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }
        /// <summary>
        /// Sends the show-places count on Return. The count shares one value with the set-places
        /// count, so this handler reads both boxes and writes the packed pair.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This check takes the range 0 to 2, so a negative count never goes through
                    // the Int16 casts below.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                    {
                        // Here the lock is released in finally, so a throw from parsing the other
                        // box or from SetValue still frees it before the outer catch shows the
                        // message.
                        Monitor.Enter(this);
                        try
                        {
                        // Both decimal-place boxes are packed into one register, so each handler
                        // reads both boxes and writes them together. An unparsable value in the
                        // other box throws and shows this box's message.
                        Int16 dec1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // The set-places text is parsed here without a range check. If it holds
                        // 200, then 200 << 8 = 51200 is over the Int16 limit, so Convert.ToInt16
                        // below throws OverflowException and this box's message appears.
                        Int16 dec2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        // The set-places count goes into the high byte and the show-places count
                        // into the low byte. For example, set 1 and show 2 give (1 << 8) + 2 =
                        // 258.
                        long value = (Convert.ToInt16(dec2 << 8) + Convert.ToInt16(dec1));
                        // decplaces2 selects the target for the packed pair.
                        SetValue(value, decplaces2);
                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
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
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Applies the same packing and write on focus loss, so pressing Return and then leaving
        /// sends the pair twice.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // These bounds are inclusive at both ends, unlike the XOR checks, so 0 and 2 pass
                // and 2.1 fails. The count need not be whole: 1.5 passes and Convert.ToInt64
                // rounds it to 2, while 0.5 rounds to 0.
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 dec1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 dec2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    long value = (Convert.ToInt16(dec2 << 8) + Convert.ToInt16(dec1));
                    SetValue(value, decplaces2);
                    lastvalue = Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }
        /// <summary>
        /// Sends the set-places count on Return, using the same packing as the show-places
        /// handlers.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The same packing is used here as in the show-place handlers, so changing
                        // one box rewrites the other's byte with whatever that box currently
                        // shows.
                        Int16 dec1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // Example: show 0 and set 2 give (2 << 8) + 0 = 512.
                        Int16 dec2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        long value = (Convert.ToInt16(dec2 << 8) + Convert.ToInt16(dec1));
                        SetValue(value, decplaces2);
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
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
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss path for set places. It writes the same packed value as the Return path.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 dec1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 dec2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    long value = (Convert.ToInt16(dec2 << 8) + Convert.ToInt16(dec1));
                    SetValue(value, decplaces2);
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the step text so a rejected entry can be restored.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_Step1.Text;
        }
        /// <summary>
        /// Writes the step on Return. Unlike the other boxes, it talks to mDriver directly and
        /// reads the register before writing it back.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is above -0.01 and up to 2.55, so after x100 the value is at most
                    // 255, the largest that fits in bits 8 to 15. For example, 2.55 is sent as 255
                    // once Convert.ToInt64 rounds it.
                    if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                    {
                        // The lock covers the whole read, merge and write, so another thread
                        // locking this form cannot get between the read and the write.
                        Monitor.Enter(this);
                        // Step1 shares a register with other data, so this is a read-modify-write.
                        // The current value is refreshed from the device first, and only bits 8 to
                        // 15 are replaced.
                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes variableAttributes;
                        // CommonValue is what gets read, and the merged result goes into
                        // WriteValue. Nothing reaches the device until WriteItem sends
                        // mStatusItem.
                        long value1 = mStatus.GetInt64(ValueSelection.CommonValue, out variableAttributes, ValueTransformation.CollectionDefined);
                        // -65281 is ~0xFF00. It clears bits 8 to 15 and keeps every other bit that
                        // was just read.
                        value1 &= -65281L;
                        // The step is scaled to hundredths and shifted into bits 8 to 15. For
                        // example, 0.5 becomes 50, and 50 << 8 = 12800. Together with the low byte
                        // that was kept, this gives the value written back.
                        double value2 = Convert.ToDouble(Tb_Humidity_Step1.Text) * 100;
                        // Convert.ToInt64 rounds before the shift, so 1.234 gives 123.4 and is
                        // sent as 123. The step therefore has a resolution of 0.01.
                        value1 |= Convert.ToInt64(value2) << 8;
                        // The attributes read together with the current value are passed back with
                        // the write value, so the write goes through the same collection-defined
                        // transformation as the read.
                        mStatus.SetInt64Value(ValueSelection.WriteValue, value1, variableAttributes, ValueTransformation.CollectionDefined);
                        // The step text is stored as the restore point only after this send
                        // returns.
                        mDriver.WriteItem(mStatusItem);
                        lastvalue = Tb_Humidity_Step1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_Step1.Text = lastvalue;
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
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss path for the step.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Example: 0 passes, and since 0 << 8 adds nothing, the write clears bits 8 to 15
                // and keeps every other bit read from the device.
                if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    // This runs the same refresh, mask and shift sequence as the Return path. The
                    // device is read again on every leave, so a change the device made since the
                    // last write is kept outside bits 8 to 15.
                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes variableAttributes;
                    long value1 = mStatus.GetInt64(ValueSelection.CommonValue, out variableAttributes, ValueTransformation.CollectionDefined);
                    value1 &= -65281L;
                    double value2 = Convert.ToDouble(Tb_Humidity_Step1.Text) * 100;
                    value1 |= Convert.ToInt64(value2) << 8;
                    mStatus.SetInt64Value(ValueSelection.WriteValue, value1, variableAttributes, ValueTransformation.CollectionDefined);
                    mDriver.WriteItem(mStatusItem);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }
        /// <summary>
        /// Each clear button writes its bit as 0 and then as 1 at the same second argument, 6. The
        /// order matters: the bit must end up set, after first passing through 0.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            // Mask 256 is bit 8. DI2 uses bit 9 (512) and PUSH uses bit 10 (1024), each at the
            // same second argument.
            SetMaskValue(256, 0x0, 6);
            SetMaskValue(256, 256, 6);
        }
        /// <summary>
        /// Clears DI2 with the same 0-then-1 sequence on bit 9.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(512, 0x0, 6);
            SetMaskValue(512, 512, 6);
        }
        private void Bt_Digital_PUSHClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(1024, 0x0, 6);
            SetMaskValue(1024, 1024, 6);
        }
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change to this selection, whether from code or from the
            // user, sends nothing to the device.
            if (allowwrite)
            {
                // The three texts are compared exactly, so any other selection writes nothing even
                // while allowwrite is true.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // "Disabled" only clears bit 8. It leaves the bit at argument 23 as it was.
                    SetMaskValue(256, 0x0, 6);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // Both logic selections first set bit 8. Bit 0 at argument 23 then holds the
                    // chosen level: 1 for "Log(1)" and 0 for "Log(0)".
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 1, latchstate);
                }
                // The three ifs are separate, but only one of them can match a given text.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 0, latchstate);
                }
            }
        }
    }
}
