using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0221 : Form
    {
        /// <summary>
        /// Only the Return key does anything here; other keys pass through untouched.
        /// Tb_Rem2_Step_Leave repeats the same work when focus leaves, so pressing Return and then
        /// tabbing away sends the same value twice.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
                    {
                        // Holds the form's monitor for the write, so any other code that locks on
                        // this form instance waits until Monitor.Exit below.
                        System.Threading.Monitor.Enter(this);


                        // Scales to hundredths and rounds to the nearest integer. In double
                        // arithmetic 2.55 * 100 is 254.99999999999997, and Convert.ToUInt16 rounds
                        // it to 255, which still fits in one byte.
                        ushort value = Convert.ToUInt16(Convert.ToDouble(Tb_Rem2_Step.Text) * 100);

                        // The value goes in unshifted with the mask 0xFF. Tb_Rem3_Step writes the
                        // same step3 target with its value shifted up by 8 and the mask 0xFF00, so
                        // the two step boxes share one target.
                        SetMaskValue(0xFF, value, step3);

                        // lastvalue is one field shared by every box. Updating it here means that
                        // a later rejection, before focus moves to another box, restores this
                        // accepted text.
                        lastvalue = Tb_Rem2_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached for any parsed number outside the range. The box then gets
                        // lastvalue back, which holds whatever an Enter handler or an accepted
                        // entry stored there last.
                        string message = "Only number (0 -> 2,55)";
                        string title = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem2_Step.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range check, scaling and step3 write as the Return path of
        /// Tb_Rem2_Step_KeyDown, whatever way focus left the box.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same XOR test as on Return: only values above 0 up to 2.55 reach the write.
                if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);


                    ushort value = Convert.ToUInt16(Convert.ToDouble(Tb_Rem2_Step.Text) * 100);

                    // Mask 0xFF again, leaving the part written by the remote 3 step handlers to
                    // their 0xFF00 mask.
                    SetMaskValue(0xFF, value, step3);

                    lastvalue = Tb_Rem2_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string title = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem2_Step.Text = lastvalue;
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so that a rejected entry in the KeyDown or Leave handler can put
        /// it back.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Sends the remote 2 minimum when Return is pressed. Min and max are sent independently,
        /// and neither handler compares one with the other.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Exactly one side of the XOR must hold. For example, 150 gives true ^ false
                    // and passes, 200 gives false ^ false and fails, and -200 gives true ^ true
                    // and fails. The accepted range is therefore above -200 up to 199.99, which
                    // also admits values such as -199.995.
                    if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);


                        // Convert.ToInt64 rounds the scaled double to the nearest integer, with
                        // halves going to the even neighbour. For example, -12.34 becomes -1234,
                        // and a third decimal is rounded away, so 1.234 gives 123.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);

                        // SetValue gets the signed count of hundredths together with the
                        // minremote2 target.
                        SetValue(value, minremote2);

                        lastvalue = Tb_Rem2_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem2_Min.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as Tb_Rem2_Min_KeyDown, run whenever focus leaves the box.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    // Same scaling as on Return, so leaving with -12.34 in the box also sends
                    // -1234.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);

                    SetValue(value, minremote2);

                    lastvalue = Tb_Rem2_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem2_Min.Text = lastvalue;
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current max text so a rejected entry can restore it.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Sends the remote 2 maximum on Return, using the same range and hundredths scaling as the
        /// min box but the maxremote2 target.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Above -200 up to 199.99 passes; 199.99 itself gives true ^ false.
                    if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);


                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);

                        SetValue(value, maxremote2);

                        lastvalue = Tb_Rem2_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem2_Max.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the max write when focus leaves the box.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);

                    SetValue(value, maxremote2);

                    lastvalue = Tb_Rem2_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the ShowPlace text on focus for restoring after a rejection.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// Combines this box with Tb_Rem2_SetPlace into one value for decplaces5, so the other
        /// box's text is parsed too. If that text does not parse, the exception reaches the catch
        /// below and this box is reverted even though its own text was valid.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This check keeps the value from 0 to 2. A fraction such as 1.5
                    // passes here and is then rounded when converted.
                    if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                    {
                        // Unlike the step and min/max handlers, this write sits in try/finally, so
                        // Monitor.Exit runs even when a conversion or SetValue throws. The outer
                        // catch then shows the message.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Halves round to the even neighbour, so 0.5 becomes 0. The SetPlace text
                        // on the next line is converted the same way but is not range-checked by
                        // this handler.
                        Int16 low = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        Int16 high = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));

                        // SetPlace goes into the upper byte and ShowPlace into the lower byte. For
                        // example, SetPlace 2 and ShowPlace 1 give (2 << 8) + 1 = 513, which is
                        // 0x0201.
                        long value = Convert.ToInt16(high << 8) + Convert.ToInt16(low);
                        SetValue(value, decplaces5);

                        // Only this box's text is remembered; the SetPlace box keeps whatever it
                        // had.
                        lastvalue = Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Reached for parsed values below 0 or above 2; nothing is sent to
                        // decplaces5.
                        string message = "Only number (0 -> 2)";
                        string title = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem2_ShowPlace.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same packing into decplaces5 as Tb_Rem2_ShowPlace_KeyDown, run when focus leaves the
        /// box.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    Int16 low = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    Int16 high = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));

                    // For example, ShowPlace 2 with SetPlace 0 gives 2, because the upper byte
                    // stays empty.
                    long value = Convert.ToInt16(high << 8) + Convert.ToInt16(low);
                    SetValue(value, decplaces5);

                    lastvalue = Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    // Releases the monitor even if packing or SetValue threw.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string title = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem2_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the SetPlace text on focus for restoring after a rejection.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Mirror of the ShowPlace handler. This box's own text is range-checked, the ShowPlace
        /// text is read unchecked, and both go into decplaces5.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        Int16 low = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        Int16 high = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));

                        // Same layout as the ShowPlace handlers: ShowPlace 0 with SetPlace 1 gives
                        // 1 << 8 = 256.
                        long value = Convert.ToInt16(high << 8) + Convert.ToInt16(low);
                        SetValue(value, decplaces5);

                        // Here the SetPlace text is the one remembered as lastvalue.
                        lastvalue = Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string title = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem2_SetPlace.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the SetPlace packing when focus leaves the box.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    Int16 low = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    Int16 high = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));

                    // The value depends on both boxes, so changing either one resends the whole
                    // 16-bit pair.
                    long value = Convert.ToInt16(high << 8) + Convert.ToInt16(low);
                    SetValue(value, decplaces5);

                    lastvalue = Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string title = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem2_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 3 value text on focus so a rejected entry can restore it.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Sends the remote 3 value on Return, using the same range and hundredths scaling as the
        /// remote 2 min and max boxes.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);

                        // Tb_Rem3_ShowPlace_KeyDown changes Tb_Rem3_Value.MaxLength, which limits
                        // how many characters can be typed here. The scaling is still always by
                        // 100, so 1.5 is sent as 150 whatever the chosen decimal places.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                        // The remote3 target receives the signed count of hundredths.
                        SetValue(value, remote3);

                        lastvalue = Tb_Rem3_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem3_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem3_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the remote 3 value write when focus leaves the box.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                    SetValue(value, remote3);

                    lastvalue = Tb_Rem3_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem3_Value.Text = lastvalue;
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem3_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 3 step text on focus.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// Sends the remote 3 step on Return into the other byte position of step3.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR as for the remote 2 step: values above 0 up to 2.55 pass.
                    if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);

                        // The rounded hundredths are shifted into the upper byte. For example,
                        // 1.00 gives 100 << 8 = 25600 (0x6400), and 2.55 gives 255 << 8 = 65280
                        // (0xFF00), the largest result this range can produce and still within
                        // ushort.
                        ushort value = Convert.ToUInt16(Convert.ToUInt16(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                        // The shifted value is also kept in the shortvalue field. The Leave
                        // handler passes its local directly and leaves shortvalue unchanged.
                        shortvalue = value;
                        // The 0xFF00 mask pairs with the 0xFF that Tb_Rem2_Step uses on the same
                        // step3 target.
                        SetMaskValue(0xFF00, shortvalue, step3);

                        lastvalue = Tb_Rem3_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string title = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem3_Step.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the shifted step3 write when focus leaves the box.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);

                    // Same shift as on Return, so leaving with 0.5 sends 50 << 8 = 12800.
                    ushort value = Convert.ToUInt16(Convert.ToUInt16(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);

                    SetMaskValue(0xFF00, value, step3);

                    lastvalue = Tb_Rem3_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string title = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem3_Step.Text = lastvalue;
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is saved on focus, but the remote 3 min and max handlers neither update it nor
        /// put it back into their box.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Sends the remote 3 minimum on Return with the same range test and scaling as the remote
        /// 2 min box, but to minremote3.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);


                        // For example, -150.5 becomes -15050 hundredths.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);

                        SetValue(value, minremote3);

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // On rejection only the message appears. The typed text stays in the box,
                        // and nothing is sent.
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                    }
                }
            }

            catch (Exception excep)
            {
                // Unparsable text, including an empty box, also leaves the text as typed.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
        }

        /// <summary>
        /// Repeats the remote 3 minimum write when focus leaves the box; rejected text stays in the
        /// box here too.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);

                    SetValue(value, minremote3);

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
        }

        /// <summary>
        /// Saves the remote 3 max text on focus.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// Sends the remote 3 maximum on Return to maxremote3. It is not checked against the
        /// minimum.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);


                        // For example, 199.99 is sent as 19999.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);

                        SetValue(value, maxremote3);

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                    }
                }
            }

            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
        }

        /// <summary>
        /// Repeats the maximum write when focus leaves the box.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);

                    SetValue(value, maxremote3);

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Shows the message without sending anything or changing the box text.
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                }
            }
            catch (Exception excep)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }

        }

        /// <summary>
        /// Saves the remote 3 ShowPlace text on focus.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Packs Tb_Rem3_SetPlace and this box into decplaces6, the same way the remote 2 handlers
        /// fill decplaces5, then sets Tb_Rem3_Value.MaxLength from this box.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        Int16 low = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        // The SetPlace text is not range-checked here. If it does not parse, the
                        // catch below reverts this box.
                        Int16 high = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));

                        // For example, SetPlace 1 and ShowPlace 2 give (1 << 8) + 2 = 258.
                        long value = Convert.ToInt16(high << 8) + Convert.ToInt16(low);
                        SetValue(value, decplaces6);

                        lastvalue = Tb_Rem3_ShowPlace.Text;

                        // Compares the raw text, not the parsed number, so text such as 02 passes
                        // the range check but matches no branch and leaves MaxLength as it was. 7
                        // is the length of -199.99 and 6 of -199.9.
                        if (Tb_Rem3_ShowPlace.Text == "2")
                        {
                            Tb_Rem3_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "1")
                        {
                            Tb_Rem3_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "0")
                        {
                            Tb_Rem3_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        // Releases the monitor after the write and the MaxLength update, even if
                        // either threw.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Out-of-range numbers send nothing and leave MaxLength unchanged.
                        string message = "Only number (0 -> 2)";
                        string title = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }

            catch (Exception excep)
            {
                // Unparsable text in either decimal-place box ends here and restores lastvalue
                // into this box.
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }
    }
}
