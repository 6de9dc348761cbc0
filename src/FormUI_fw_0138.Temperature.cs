/*
 * Lets an operator edit temperature-related device values in text boxes and sends each accepted
 * value to the device through SetValue, or SetMaskValue for the step. The handlers follow one
 * cycle. An Enter handler copies the box text into the shared lastvalue. A KeyDown handler reacts
 * only to Return, and a Leave handler reacts when focus moves away. Both parse the text,
 * range-check it, scale it by 100 to an integer and write it to the target held in the matching
 * int field, inside a Monitor lock on the form. Text that is out of range or fails to parse, or
 * any exception raised on the way, shows a modal message and puts lastvalue back into the box.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class FormUI_fw_0138 : Form
    {

        /// <summary>
        /// Holds the text a field had when it gained focus. The Enter handlers set it, and a
        /// successful write updates it. A rejected entry is put back from it. All fields share this
        /// one slot, so it only ever holds the value of the field focused last.
        /// </summary>
        public String lastvalue;

        /// <summary>
        /// Input boxes, one per device value. Each has Enter, KeyDown and Leave handlers that
        /// follow the same pattern.
        /// </summary>
        private TextBox Tb_Temperature_SetDHWTemp;
        private TextBox Tb_Temperature_SetOutsideTemp;
        private TextBox Tb_Temperature_SetTemp_Min;
        private TextBox Tb_Temperature_SetTemp_Max;
        private TextBox Tb_Temperature_SetDHWTemp_Min;
        private TextBox Tb_Temperature_SetDHWTemp_Max;
        private TextBox Tb_Temperature_SetOutsideTemp_Max;
        private TextBox Tb_Temperature_SetOutsideTemp_Min;
        private TextBox Tb_Temperature_Step;
        private TextBox Tb_Temperature_Corr;

        /// <summary>
        /// Register or channel identifiers passed to SetValue / SetMaskValue as the write target.
        /// Each one pairs with the text box of the matching name.
        /// </summary>
        private int setoutsidetemp = 13;
        /// <summary>
        /// These numbers go unchanged as the last argument of SetValue or SetMaskValue; no handler
        /// computes or changes them.
        /// </summary>
        private int setdhwtemp = 14;
        private int mintemp = 26;
        private int maxtemp = 27;
        private int minoutsidetemp = 28;
        private int maxoutsidetemp = 29;
        private int mindhwtemp = 30;
        private int maxdhwtemp = 31;
        private int corrtemp = 32;
        /// <summary>
        /// step1 is the only target written through SetMaskValue. Every other int here is written
        /// through SetValue.
        /// </summary>
        private int step1 = 56;



        /// <summary>
        /// Validates the minimum setpoint when focus leaves the box and, if it is in range, writes
        /// it scaled by 100. Unlike the other Leave handlers, this one does not refresh lastvalue
        /// after a successful write.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
        {
                 
            // The parse, the range test, the scaling and the write all sit inside this try. A
            // FormatException from text such as "abc" or an empty box therefore lands in the catch
            // below and gets the same message and restore as an out-of-range number.
            try
            {
                // The XOR passes only when the value is at most 199.99 and above -200. Values of
                // -200 or lower make both sides true, and values above 199.99 make both sides
                // false. So 199.99 passes, -199.99 passes, and -200 is rejected. "NaN" parses, but
                // both comparisons are false, so it is rejected too. The text is parsed with the
                // current culture, so the decimal separator follows the OS locale, as the message
                // text with commas suggests.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)
                {

                    // The lock is keyed on the form instance and serialises the device write with
                    // any other code that locks the same form.
                    Monitor.Enter(this);

                    // The finally releases the lock even if SetValue throws. That exception then
                    // reaches the outer catch, which shows the number-range message and restores
                    // lastvalue.
                    try
                    {
                    // Scales to hundredths for the device. For example, "21,5" gives 21.5 * 100 =
                    // 2150. Convert.ToInt64 rounds to the nearest integer, with ties to even, so
                    // "0,005" gives 0.5 and is stored as 0. The range check runs first, so the
                    // result always lies between -19999 and 19999 and cannot overflow.
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100));
                    // mintemp is the target for this box, and no other handler shown here writes
                    // to it.
                    SetValue(log, mintemp);
                    }
                    finally
                    {
                    // Monitor counts nested entries by the same thread, so this Exit balances the
                    // single Enter above even if the thread already held the lock.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // The same message is shown for out-of-range input and for text that does not
                    // parse.
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    // Message and caption carry the same text, so the dialog shows the allowed
                    // range in its title bar and body alike.
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    // MessageBox.Show blocks the handler until the user presses OK, so the restore
                    // on the next line runs only after the dialog closes.
                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // Puts back the text the field had on focus, so the box never keeps a value
                    // that was not sent.
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {

                // Reached for text that does not parse and for any exception thrown later,
                // including from SetValue. The user sees the same range message in both cases.
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Restoring here means a box left with unparsable text goes back to the text it
                // had when it was focused.
                Tb_Temperature_SetTemp_Min.Text = lastvalue;

            }

        }

        /// <summary>
        /// Remembers the current text so a rejected entry can be restored.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
        {
            // The raw text is stored, not the parsed number, so a restore brings back exactly what
            // was shown, decimal separator included.
            lastvalue = Tb_Temperature_SetTemp_Max.Text; 
        }

        /// <summary>
        /// Only the Return key triggers validation and a write. Every other key passes through
        /// untouched.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Return skip the whole if, so typing never parses the text or opens a
            // message while the user is still editing.
            try
            {
                // Keys.Return and Keys.Enter are the same enum value, so this matches the Enter
                // key.
                if (e.KeyCode == Keys.Return)
                {
                    // Worked cases: "200" gives false ^ false and is rejected; "-250" gives true ^
                    // true and is rejected; "0" gives true ^ false and is written.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                    {
                        // The lock is taken only after the range test passes, so rejected input
                        // never waits on it.
                        Monitor.Enter(this);
                        try
                        {
                        // Same scaling as the other setpoints: "-5,25" gives -525.
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100));    
                        // SetValue gets the scaled integer and the maxtemp target. The Leave
                        // handler below uses the same pair.
                        SetValue(log, maxtemp);
                        // Updating lastvalue after a successful write means the Leave handler that
                        // follows can restore this accepted value rather than the one from focus
                        // time.
                        lastvalue = Tb_Temperature_SetTemp_Max.Text; 
                        }
                        finally
                        {
                        // Releasing in finally keeps the lock balanced if SetValue or the
                        // lastvalue assignment throws.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // On rejection nothing is written and lastvalue stays as it was, so the
                        // box shows either its focus-time text or the last value accepted with
                        // Return.
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // The restore replaces the rejected text before the user can press Return
                        // again, so the same bad value is not offered twice.
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures land here as well as exceptions from inside the lock, and they
                // get the same message.
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // The same restore happens whether the value was out of range or could not be
                // parsed.
                Tb_Temperature_SetTemp_Max.Text = lastvalue; 

            }
        }

        /// <summary>
        /// Leave also fires after a Return-confirmed edit, so the same value is validated and
        /// written a second time when the field loses focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {

            // This runs whenever the box loses focus, whether by Tab, a mouse click elsewhere, or
            // the form closing focus on it.
            try
            {
                // The range rule matches the KeyDown handler, so a value accepted with Return
                // passes again here unless the text was changed in between.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // "199,99" scales to 19999 and "-199,99" to -19999, the ends of what the test
                    // lets through.
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100));
                    SetValue(log, maxtemp);
                    // After this the shared slot matches the text just written, so a later
                    // rejection restores this value.
                    lastvalue = Tb_Temperature_SetTemp_Max.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // A rejected value on leaving focus is overwritten in the box with lastvalue.
                    Tb_Temperature_SetTemp_Max.Text = lastvalue; 
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try, including one thrown between the lock calls, ends up
                // in this block.
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // After the restore the box again shows text that passed the range test earlier,
                // or the text from focus time.
                Tb_Temperature_SetTemp_Max.Text = lastvalue; 

            }
        }
        /// <summary>
        /// Stores the pre-edit text of the correction field.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            // The text copied on focus is the value restored if the user then enters something
            // invalid.
            lastvalue = Tb_Temperature_Corr.Text;
        }

        /// <summary>
        /// The correction value follows the same Return-only flow as the setpoints, with corrtemp
        /// as the target.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any key other than Return leaves the handler without touching the text or the
                // device.
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is above -200 and up to 199.99, the same XOR test as the
                    // other fields.
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                    {
                        // The write and the update of lastvalue happen under one lock, so code
                        // that locks the form sees them as one step.
                        Monitor.Enter(this);
                        try
                        {
                        // The correction is sent in hundredths, for example "1,5" gives 150.
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Corr.Text) * 100));
                        // The scaled correction is always between -19999 and 19999, because the
                        // test above has already limited the input.
                        SetValue(log, corrtemp);
                        // lastvalue changes only if SetValue returns without throwing. A throw
                        // leaves the old text for the catch to restore.
                        lastvalue = Tb_Temperature_Corr.Text; 
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Out-of-range correction input gets the same text as the setpoint fields,
                        // because it shares their range.
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // Restoring on rejection means a correction that was not sent is never
                        // left in the box.
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                Tb_Temperature_Corr.Text = lastvalue; 

            }
        }

        /// <summary>
        /// Writes the correction again on loss of focus, with the same range, scaling and target as
        /// the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {

            try
            {
                // "-200" is rejected here because both comparisons are true; "-199,99" passes
                // because only the first is true.
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // For example, "-0,25" becomes -25.
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Corr.Text) * 100));
                    SetValue(log, corrtemp);
                    // The refreshed slot means a rejected edit made after this write restores the
                    // value just sent.
                    lastvalue = Tb_Temperature_Corr.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // The restore uses lastvalue even if it was set by another field's Enter
                    // handler, since the slot is shared.
                    Tb_Temperature_Corr.Text = lastvalue; 
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Any failure inside the try, parse or write, ends with the box showing lastvalue.
                Tb_Temperature_Corr.Text = lastvalue; 

            }
        }

        /// <summary>
        /// Stores the pre-edit text of the step field.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            // Copies the step text so an invalid step can be put back.
            lastvalue = Tb_Temperature_Step.Text;
        }

        /// <summary>
        /// The step handlers differ from the temperature ones in range, message text, integer width
        /// and write method; the Return-only flow is the same.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return starts validation; other keys pass straight through.
                if (e.KeyCode == Keys.Return)
                {
                    // The step is one byte of hundredths, so it takes 0 to 2.55.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
                    {
                        // The lock is taken after the range test, so invalid steps never block on
                        // it.
                        Monitor.Enter(this);
                        try
                        {
                        // The step is narrowed to 16 bits before the masked write. "0,5" gives 50.
                        UInt16 log = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // The step goes through SetMaskValue with mask 0x000000FF, not through
                        // SetValue like the other fields.
                        SetMaskValue(0x000000FF, log, step1);
                        // lastvalue is updated only after SetMaskValue returns, so a throw from it
                        // keeps the previous baseline for the catch to restore.
                        lastvalue = Tb_Temperature_Step.Text; 
                        }
                        finally
                        {
                        // The finally releases the lock whether or not SetMaskValue completes.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The step message states the narrower 0 to 2,55 range that the test above
                        // enforces.
                        string sMessageBoxText = "Only number (0 -> 2,55)";
                        string sCaption = "Only number (0 -> 2,55)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // A rejected step reverts to the stored text and nothing is sent.
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparsable step text, such as an empty box, lands here and gets the step
                // message, not the temperature one.
                string sMessageBoxText = "Only number (0 -> 2,55)";
                string sCaption = "Only number (0 -> 2,55)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // After the restore the box again holds the text from focus time or the last
                // accepted step.
                Tb_Temperature_Step.Text = lastvalue; 

            }
        }

        /// <summary>
        /// Validates and sends the step again when focus leaves the box, using the same range and
        /// SetMaskValue call as the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {

            try
            {
                // A negative value fails the first comparison and "2,56" fails the second. NaN
                // fails both comparisons and is rejected.
                if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
                {
                    Monitor.Enter(this);
                    // Same 16-bit narrowing as in the KeyDown handler. For example, "2" gives 200.
                    UInt16 log = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                    // "2,55" times 100 comes out at or next to 255, and rounding gives 255. The
                    // range test keeps the scaled value between 0 and 255, which fits the eight
                    // bits of the 0x000000FF mask, and the UInt16 cast never wraps.
                    SetMaskValue(0x000000FF, log, step1);
                    // The accepted step text becomes the new value a later rejection restores.
                    lastvalue = Tb_Temperature_Step.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 2,55)";
                    string sCaption = "Only number (0 -> 2,55)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // A rejected step reverts to lastvalue, and SetMaskValue is not called.
                    Tb_Temperature_Step.Text = lastvalue; 
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 2,55)";
                string sCaption = "Only number (0 -> 2,55)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // The catch restores the same text as the range-failure branch, so the user sees
                // one outcome for both kinds of bad input.
                Tb_Temperature_Step.Text = lastvalue;

            }
        }

        /// <summary>
        /// Stores the pre-edit text of the outside-temperature setpoint.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Stores the text shown when the outside-temperature setpoint gains focus.
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// Return confirms the outside-temperature setpoint, and the value goes to setoutsidetemp.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR test as the other setpoints: above -200 and up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                    {
                        // The lock wraps the scaling, the write and the update of lastvalue.
                        Monitor.Enter(this);
                        // Outside setpoint in hundredths, for example "-10" gives -1000.
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100));
                        // The value written is the scaled Int64, which the range test keeps within
                        // -19999 to 19999.
                        SetValue(log, setoutsidetemp);
                        // Set only when SetValue returns, so a throw from it leaves the previous
                        // text for the catch to restore.
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text; 
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range outside setpoints get the shared temperature message.
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // The box is reset to lastvalue, and the device is not written.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparsable text, and exceptions raised after the lock was taken, both show this
                // message.
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // The restored text is whatever lastvalue held when the exception was thrown.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue; 

            }
        }

        /// <summary>
        /// Repeats the setpoint write on loss of focus, so the device gets the text the box holds
        /// at that moment.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                // "-10" passes with true ^ false; "250" fails with false ^ false.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100));
                    // The target here is setoutsidetemp, the same as in the KeyDown handler.
                    SetValue(log, setoutsidetemp);
                    // Keeps the shared slot equal to the text just written for this box.
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // On rejection the box shows lastvalue again, and nothing is sent.
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue; 
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // The catch ends every failure with the same restore as the range branch.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue; 

            }
        }


        /// <summary>
        /// Stores the pre-edit text of the outside minimum.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
        {
            // Stores the outside-minimum text for a possible restore.
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// The outside minimum is confirmed with Return and written to minoutsidetemp.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, "-30" passes and is sent as -3000, while "-200" fails because
                    // both comparisons are true.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Scaling matches the other setpoints: "-15,5" gives -1550.
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100));
                        // minoutsidetemp is written only by this handler and the Leave handler
                        // below.
                        SetValue(log, minoutsidetemp);
                        // Updating lastvalue after the write lets a later rejection fall back to
                        // this accepted value.
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text; 
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // Rejected input is replaced with lastvalue, and the device keeps its
                        // previous value.
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Parse failures and exceptions from inside the lock both restore lastvalue here.
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Validates and writes the outside minimum when focus moves away, just as on Return.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
        {

            try
            {
                // The accepted range is the same as for every other temperature box.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100));
                    // The value goes to the same target as in the KeyDown handler above.
                    SetValue(log, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // A rejected minimum is replaced by the stored text.
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Any exception ends with the stored text back in the box.
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue; 

            }
        }

        /// <summary>
        /// Stores the pre-edit text of the outside maximum.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            // Stores the outside-maximum text as the value to restore.
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// Return confirms the outside maximum, which is written to maxoutsidetemp.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, "35" gives true ^ false and is written as 3500.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The finally makes sure the lock is released even if SetValue throws.
                        try
                        {
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100));
                        // maxoutsidetemp is written only by this handler and the matching Leave
                        // handler.
                        SetValue(log, maxoutsidetemp);
                        // lastvalue is refreshed only when the write returns.
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // Out-of-range text reverts to lastvalue without any write.
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Parse and write failures both end with this restore.
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue; 

            }
        }

        /// <summary>
        /// The Leave path for the outside maximum wraps its write in try/finally, like the KeyDown
        /// path above.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
        {

            try
            {
                // The same XOR range rule as the KeyDown handler.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100));
                    // If SetValue throws, the finally releases the lock first, and then the outer
                    // catch runs.
                    SetValue(log, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text; 
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // A rejected value is replaced with the stored text when focus leaves.
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue; 
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // The box always ends up holding lastvalue after any failure in this handler.
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;

            }
        }

        /// <summary>
        /// Stores the pre-edit text of the hot-water setpoint.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {
            // Stores the hot-water setpoint text shown when the box gains focus.
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// Return confirms the hot-water setpoint, which is written to setdhwtemp.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // "55" passes; "200" is rejected because both comparisons are false.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Hot-water setpoint in hundredths, for example "55" gives 5500.
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100));
                        // setdhwtemp is written by this handler and by the Leave handler below.
                        SetValue(log, setdhwtemp);
                        // The new baseline is recorded only after the write returns.
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // The rejected setpoint is swapped back for lastvalue, and nothing is
                        // sent.
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Unparsable hot-water text comes here and is restored the same way.
                Tb_Temperature_SetDHWTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Writes the hot-water setpoint again on loss of focus, with the same rule and target as
        /// on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                // The same acceptance rule as the KeyDown handler, so an unchanged accepted value
                // passes again.
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100));
                    // The target is setdhwtemp, the same as for the Return path.
                    SetValue(log, setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // Rejection on leaving focus puts the stored text back.
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Any failure during parse or write ends with the stored text shown.
                Tb_Temperature_SetDHWTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Stores the pre-edit text of the hot-water minimum.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            // Stores the hot-water minimum text for restoring a rejected entry.
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Return confirms the hot-water minimum, which is written to mindhwtemp.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, "40" passes as true ^ false and is sent as 4000.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100));
                        // mindhwtemp is written only by this handler and by the Leave handler
                        // below.
                        SetValue(log,mindhwtemp);
                        // Refreshed after the write, so this text is what a later rejection
                        // restores.
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // Out-of-range entries are replaced by the stored text, and nothing is
                        // sent.
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Parse failures and write exceptions both restore the stored text.
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Validates and writes the hot-water minimum when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
        {

            try
            {
                // The same range rule applies as for the other temperature boxes.
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100));
                    // The same target and scaling as the Return path.
                    SetValue(log,mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                    // Rejected text on leaving focus reverts to lastvalue.
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // The catch restores lastvalue whatever kind of failure occurred.
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Stores the pre-edit text of the hot-water maximum.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            // Stores the hot-water maximum text as the restore value.
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Return-triggered write of the hot-water maximum, using the same range test and ×100
        /// scaling as the other setpoints.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, "65" is written as 6500 and "-200" is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 log = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100));
                        // maxdhwtemp is written only here among the handlers shown.
                        SetValue(log, maxdhwtemp);
                        // Set after the write returns, so the slot matches what was just sent.
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                        // Rejected text is replaced with lastvalue, and the device is not written.
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessageBoxText, sCaption, btn);
                // Every failure in this handler, whether parsing or writing, ends with the stored
                // text back in the box.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }
    }
}
