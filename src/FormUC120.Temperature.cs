/*
 * Checks the temperature values typed into the form's text boxes and passes each accepted value on
 * as a 16-bit word. The value is scaled to hundredths and handed to SetMaskValue together with a
 * fixed index for that field. Most fields follow one cycle: the Enter handler saves the current
 * text, then pressing Return or leaving the box parses and range-checks it. A rejected or
 * unparsable entry shows a message box and puts the saved text back. Seven fields share the
 * restore field lastvalue, while the two relative correction fields each keep their own. Each
 * SetMaskValue call runs while holding the form's monitor, because the scaled value passes through
 * the shared ushortvalue field.
 */
using System;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class FormUC120 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Commits the day heating box when Return is pressed and writes with index 14. On failure
		/// it restores lastvalue, which holds whatever the most recent Enter handler or successful
		/// commit stored there.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
                // Only Return commits. Any other key falls through and leaves the text alone, so
                // nothing is checked while the user is still typing.
                if ((e.KeyCode == Keys.Return))
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)))
                    {
                        // The form itself is the lock object. ushortvalue is a form field written
                        // by every handler here, so the scaling, the store and the SetMaskValue
                        // call run as one unit.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Scales to hundredths and rounds rather than truncates: 21.35 * 100 gives
                        // 2134.999..., and Convert.ToInt16 turns it into 2135. Exact ties go to
                        // the even neighbour, so 0.125 gives 12 and 0.375 gives 38. A negative
                        // result keeps its two's-complement bits through the ushort cast, so -12.5
                        // becomes -1250 and then 64286. The accepted range keeps the product
                        // between -20000 and 19999, which is inside Int16.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // Passes mask 0xFFFF and index 14 unchanged. Each temperature field in
                        // this file has its own index, and the KeyDown and Leave handlers of a
                        // field pass the same one.
                        SetMaskValue(0xFFFF, ushortvalue, 14);
                        // lastvalue changes only after a successful write. A later rejection
                        // therefore brings back the text that was last sent, not a half-edited
                        // one.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            // The finally block releases the monitor even if SetMaskValue throws,
                            // before the outer catch shows its message box.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // This branch handles parsable numbers outside the accepted interval. The
                        // same text serves as both message and caption.
                        string message ="Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Puts the saved text back, so the box no longer shows the rejected
                        // number.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
			}
			catch (System.Exception)
			{
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);

                // Restores the saved text, just as the out-of-range branch does.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Runs the same check and write as the Return handler, but on every loss of focus and
        /// whatever key was pressed. A value already committed with Return is therefore sent a
        /// second time when the box is left, and leaving without editing sends the current text
        /// again.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same interval, -200 < x <= 199.99. The first comparison is <=, so
                // 199.99 itself passes, while 199.995 does not.
                if (((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // A small negative such as -0.5 gives -50, which the ushort cast turns into
                    // 65486. Leaving the box with 7.25 sends 725.
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    // Uses the same index as the Return handler, so committing by key or by focus
                    // reaches the same target.
                    SetMaskValue(0xFFFF, ushortvalue, 14);
                    // After this, a later rejection in this box restores the text just written.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        // Released in finally, so a throwing SetMaskValue does not leave the
                        // form's monitor held.
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Out-of-range branch. The user sees the message, and the box then falls back
                    // to lastvalue.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Covers parse failures on focus loss. An empty box throws FormatException here
                // and is restored rather than written.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry so a rejected edit can be undone. lastvalue is shared with the
        /// other temperature boxes, so this replaces whatever another box left in it.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        /// <summary>
        /// Return-driven commit for the night heating box. It uses the same range and scaling as
        /// the day heating box but writes with index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Same interval, -200 < x <= 199.99. An input of -199.995 passes, and 199.995
                    // is rejected.
                    if (((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)))
                    {
                        // Locks the form for the same reason as the other handlers: ushortvalue is
                        // written by every field.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // An input of 18 gives 1800, which is sent without any wrap. An input of
                        // -5 gives -500, which the ushort cast turns into 65036.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Index 15 identifies this field. Only the index differs from the day
                        // heating write.
                        SetMaskValue(0xFFFF, ushortvalue, 15);
                        // Becomes the restore text only once the write above has returned
                        // normally.
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the text saved on Enter or by the last successful commit of
                        // this box.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;

                    }
                }
            }
            catch (System.Exception)
            {
                // Text that cannot be parsed lands here, and the box is restored without a write.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the night heating commit. Tabbing away after a Return sends the
        /// same value again with index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Values at or below -200 fail because both comparisons become true and the XOR
                // turns false.
                if (((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Rounding happens before the signed-to-unsigned cast, so 0.004 gives 0.4,
                    // rounds to 0 and is sent as 0.
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // The write goes through while the monitor taken just above is still held.
                    SetMaskValue(0xFFFF, ushortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is replaced by the saved one before focus moves on.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text after a parse failure on focus loss.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text on entry into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        /// <summary>
        /// Return-driven commit for the depression heating box, writing with index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // For 10.1 the product is about 1010.0 and rounds to 1010. For -10.1 it
                        // becomes -1010 and then 64526 after the cast.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Index 16 is the target for this field in both its KeyDown and Leave
                        // handlers.
                        SetMaskValue(0xFFFF, ushortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Out-of-range input is replaced by the saved text after the message is
                        // dismissed.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores after a parse failure, as in the range branch.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for depression heating. Like the others, it writes even when the text
        /// has not changed since Enter.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts -200 < x <= 199.99, the same interval as the Return handler of this box.
                if (((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // The product is rounded to the nearest integer, so inputs with more than two
                    // decimals are quantised to hundredths: 3.456 becomes 346.
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Sent with index 16 while the form is locked.
                    SetMaskValue(0xFFFF, ushortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Only reached when the number parsed but was out of range.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text when parsing fails on focus loss.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text in lastvalue, replacing any value left there by another box.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        /// <summary>
        /// Return-driven commit for the day cooling box, writing with index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Uses the same interval as the heating fields: -200 < x <= 199.99.
                    if (((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // For 26 the value sent is 2600. For -0.01 it is -1, which becomes 65535
                        // after the ushort cast.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Index 17 is shared by this box's two commit handlers.
                        SetMaskValue(0xFFFF, ushortvalue, 17);
                        // lastvalue is updated while the monitor is held, together with the write
                        // it matches.
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The out-of-range text is replaced by the saved one.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text after a parse failure.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the day cooling box. It repeats the Return handler's check and
        /// write with index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The number is parsed twice for the comparisons and once more for the conversion,
                // all from the same text.
                if (((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // 199.99 * 100 comes out a hair away from 19999 in binary floating point, and
                    // rounding brings it back to 19999.
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Sent with index 17 while holding the form's monitor.
                    SetMaskValue(0xFFFF, ushortvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Rejected text is replaced by the saved text as focus leaves.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Parse failures on focus loss restore the saved text the same way.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text on entry into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Return-driven commit for the night cooling box, writing with index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The interval is -200 < x <= 199.99. A value of exactly -200 is rejected.
                    if (((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // For 22.5 the value sent is 2250. For -20 it is -2000, which becomes
                        // 63536 after the cast.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Index 18 is used by both commit handlers of this box.
                        SetMaskValue(0xFFFF, ushortvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Puts back the saved text after the message box closes.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text when parsing fails.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for night cooling. The same value may be sent again after a Return
        /// commit.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same XOR check as the Return handler of this field.
                if (((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Rounding before the cast means 0.006 becomes 0.6 and is sent as 1.
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // Index 18, under the form lock.
                    SetMaskValue(0xFFFF, ushortvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is replaced with the saved one.
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text on parse failure.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression cooling text on entry into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Return-driven commit for the depression cooling box, writing with index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepts -200 < x <= 199.99, like the other absolute temperature fields.
                    if (((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // For 30 the value sent is 3000. For -1.5 it is -150, which becomes 65386.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Index 19 is reached by both the key and the focus handler of this box.
                        SetMaskValue(0xFFFF, ushortvalue, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the saved text for an out-of-range number.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text when the text will not parse.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for depression cooling, with the same check, scaling and index as the
        /// Return handler.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same interval check, evaluated on the text as it stands when focus leaves.
                if (((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // The scaling and cast match the Return handler, so both paths send identical
                    // words for identical text.
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // Index 19, written while the monitor is held.
                    SetMaskValue(0xFFFF, ushortvalue, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Rejected text is replaced by the saved text.
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text after a parse failure.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text in valueminreltempcorr rather than the shared lastvalue, so edits in
        /// other boxes do not change what this field restores.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Return-driven commit for the minimum relative correction. It accepts only zero or
        /// negative values and writes their magnitude with index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The first test is against 0, so the XOR accepts -200 < x <= 0. An input of 5
                    // fails both tests and -250 passes both, so both are rejected. -3.5 passes
                    // only the first test and is accepted.
                    if (((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 turns the accepted non-positive input into a
                        // non-negative count of hundredths that Convert.ToUInt16 can hold. For
                        // example, -3.5 gives 350, and 0 gives 0.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // The word sent here is the magnitude, not a two's-complement negative,
                        // unlike the absolute temperature fields.
                        SetMaskValue(0xFFFF, ushortvalue, 32);
                        // Becomes the restore text for this box only after the write has returned.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message names this field's own range, which differs from the
                        // temperature fields.
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores from this field's own saved text.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Parse failures restore this field's own saved text.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Focus-loss commit for the minimum relative correction, with the same sign flip and index
        /// 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same interval, -200 < x <= 0, checked when focus leaves.
                if (((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    // An input of -0.25 gives 25. The sign flip keeps every accepted value
                    // non-negative before the unsigned conversion.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xFFFF, ushortvalue, 32);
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
                    // Restores this field's own saved text after an out-of-range entry.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores this field's own saved text after a parse failure.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the text in valuemaxreltempcorr, a restore field of its own.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Return-driven commit for the maximum relative correction. It accepts zero and small
        /// positive values and writes them unsigned with index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The lower test is against -0.01, so the XOR accepts -0.01 < x <= 199.99. An
                    // input of -0.01 itself fails, because both comparisons are true.
                    if (((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01)))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Converts directly to UInt16 with rounding: 12.34 gives 1234. Inputs just
                        // above -0.01 round differently. -0.004 becomes -0.4 and is sent as 0,
                        // while -0.009 becomes -0.9 and rounds to -1. ToUInt16 then throws
                        // OverflowException, and the catch below shows the range message.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Index 33 is used by both commit handlers of this box.
                        SetMaskValue(0xFFFF, ushortvalue, 33);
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

                        // Restores this field's own saved text.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Catches parse failures and overflow from the unsigned conversion, then restores
                // this field's own saved text.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Focus-loss commit for the maximum relative correction, with the same range and
        /// conversion as its Return handler.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same interval, -0.01 < x <= 199.99, checked when focus leaves.
                if (((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01)))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // The same rounding rules apply, so 0.375 gives 38 and 199.99 gives 19999.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, ushortvalue, 33);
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
                    // Restores this field's own saved text after an out-of-range entry.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores this field's own saved text after a parse or overflow failure.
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
        /// Return-driven commit for the minimum user setting. It uses the absolute temperature
        /// range and signed scaling, and writes with index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepts -200 < x <= 199.99, the same interval as the heating and cooling
                    // fields.
                    if (((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // For 5 the value sent is 500. For -5 it is -500, which becomes 65036
                        // after the cast.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Index 34 is the target for this box.
                        SetMaskValue(0xFFFF, ushortvalue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared saved text after an out-of-range entry.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;

                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the shared saved text after a parse failure.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
    }
}
