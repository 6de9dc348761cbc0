using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFCR013_fw_0104 : Form
    {
        private string valueminreltempcorr;
        /// <summary>
        /// Upper-bound counterpart of valueminreltempcorr. The maximum relative-correction box owns
        /// it in the same way, and the correction box parses it as its upper bound.
        /// </summary>
        private string valuemaxreltempcorr;
        /// <summary>
        /// One saved text shared by the setpoint boxes in this file. Every Enter handler that uses
        /// it and every accepted entry overwrites it, and every rejection copies it into the box
        /// being validated, so it holds whichever of those events happened last, across all boxes.
        /// </summary>
        private string lastvalue;

        /// <summary>
        /// Input boxes read by the handlers below; each handler parses only its own box's Text and
        /// restores into that same box.
        /// </summary>
        private TextBox Tb_Temperature_SetDayHeatingTemp;
        private TextBox Tb_Temperature_SetTempCorrection;
        private TextBox Tb_Temperature_SetDayCoolingTemp;
        private TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private TextBox Tb_Temperature_SetNightHeatingTemp;
        private TextBox Tb_Temperature_SetNightCoolingTemp;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private TextBox Tb_Temperature_MinUserSettingsTemp;

        /// <summary>
        /// Provádí ověřovací aktivity jako validace vstupů a posílání hodnot do zařízení.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // With min not above max, the XOR accepts x only when min <= x <= max: below min
                // both tests are true, and above max both are false. With min "-5" and max "5", 3
                // gives true ^ false and is written, while -6 (true ^ true) and 6 (false ^ false)
                // are rejected. Before either bound box has been entered, both strings are null,
                // parse as 0, and only 0 passes.
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^
                    Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                {
                    // Locks the form instance around the write and the lastvalue update; the
                    // finally releases the lock even when SetMaskValue throws, and the exception
                    // then reaches the catch below.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Converts to hundredths as an integer. Convert.ToInt64 rounds to the nearest
                    // integer with ties to even, so "1.5" gives 150, "-2.25" gives -225, and
                    // "0.125" gives 12 because 12.5 rounds to the even 12.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    // Number 11 identifies this box's value to SetMaskValue; every handler in this
                    // file passes mask 0xFFFF together with its own fixed number.
                    SetMaskValue(0xFFFF, value, 11);
                    // Recorded only after SetMaskValue returns, so if the write throws, lastvalue
                    // keeps the previous text for the catch to restore.
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Builds the range text from the same bound strings the comparison used, so
                    // the message shows the limits that were actually applied.
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // MessageBox.Show blocks until OK is pressed, and the rejected text stays in
                    // the box until then.
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Restores lastvalue, which holds whatever the latest Enter handler of any box
                    // or the latest accepted save stored.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures such as "abc" or an empty box end here and get the same message
                // as an out-of-range number.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text the box held when it gained focus, so a rejected entry can be put back.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Only Return triggers validation; any other key leaves without parsing, so partly typed
        /// text is never checked here.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR against -200.0 accepts -200 < x <= 199.99: at -200 or below both
                    // tests are true, and above 199.99 both are false. For example, 21.5 gives
                    // true ^ false and is written, -200 gives true ^ true and 200 gives false ^
                    // false, both rejected. A parsed NaN makes both tests false and is rejected
                    // too.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                    {
                        // Holds the lock across the write and the text update and releases it in
                        // the finally.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // "21.5" becomes 2150 and "-10.25" becomes -1025; after the range check
                        // and rounding, the result lies between -20000 and 19999.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // The Leave handler below also writes number 14, so pressing Return and
                        // then leaving the box writes the same value twice.
                        SetMaskValue(0xFFFF, value, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Message and caption carry the same range text.
                        string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Puts the box back to the text held in lastvalue.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text does not parse, for example "12a" or an empty box when
                // Return is pressed.
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs whenever focus leaves the box, changed or not, so the current text is validated and
        /// written again even if Return already sent it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same test as on Return: accepted when -200 < x <= 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                {
                    // Same lock, write and record sequence as the KeyDown handler.
                    System.Threading.Monitor.Enter(this);
                    // "-0.5" becomes -50 here.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    // Writes under number 14, the same as the Return path.
                    SetMaskValue(0xFFFF, value, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // A rejected value reverts to lastvalue, the text saved on Enter or by the
                    // last accepted entry.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue, replacing whatever another box stored there.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Return handler for the night heating box; it uses the same range and scaling as the day
        /// heating box but writes number 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // "-199.99" gives true ^ false and is accepted; "-250" gives true ^ true and
                    // is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // "18" becomes 1800.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Both this handler and the Leave handler below write number 15.
                        SetMaskValue(0xFFFF, value, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the shared lastvalue.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric text such as "abc" lands here with the same message.
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Revalidates and rewrites number 15 every time focus leaves this box.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as on Return.
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Rounding can erase tiny values: "-0.004" becomes -0.4 and then 0.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Rejected text is replaced by lastvalue.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating box's text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Return handler for number 16, with the same range and scaling as the other heating
        /// boxes.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99; "199.99" gives true ^ false and is accepted.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // "7.25" becomes 725.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Number 16 is also written by the Leave handler below.
                        SetMaskValue(0xFFFF, value, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Reverts to lastvalue after the message is closed.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparseable input gets the same message and revert as an out-of-range number.
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss repeats the validation and write for number 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range test as on Return.
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling by 100 with rounding to the nearest integer.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Writes number 16.
                    SetMaskValue(0xFFFF, value, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Reverts to lastvalue.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling box's text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Return handler for number 17; its range and scaling match the heating boxes.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // "200.5" gives false ^ false and is rejected; "25" gives true ^ false and is
                    // accepted.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // "25" becomes 2500.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Number 17 is also written by the Leave handler below.
                        SetMaskValue(0xFFFF, value, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Reverts to lastvalue.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure is reported with the same range message.
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss revalidates and rewrites number 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepted when -200 < x <= 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Writes number 17.
                    SetMaskValue(0xFFFF, value, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Reverts to lastvalue.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling box's text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Return handler for number 18, following the same pattern.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // "-300" gives true ^ true and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // "-3.5" becomes -350.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Number 18 is also written on Leave.
                        SetMaskValue(0xFFFF, value, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Reverts to lastvalue.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // An empty box ends here when Return is pressed.
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss revalidates and rewrites number 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range test as on Return.
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // Writes number 18.
                    SetMaskValue(0xFFFF, value, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Reverts to lastvalue.
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression cooling box's text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Return handler for number 19, the last box that uses lastvalue in this file.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted when -200 < x <= 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // "30.01" becomes 3001.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Number 19 is also written on Leave.
                        SetMaskValue(0xFFFF, value, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Reverts to lastvalue.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparseable input ends here with the same message.
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss revalidates and rewrites number 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as on Return.
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // Writes number 19.
                    SetMaskValue(0xFFFF, value, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Reverts to lastvalue.
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                string caption = "Only number (" + "-199,99" + " -> +" + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Stores the current text straight into the lower-bound string. From this moment the
            // correction box is checked against it, and a rejection in this box reverts to it.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Return handler for the minimum relative correction, whose accepted text also becomes the
        /// correction box's lower bound.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 0: "-5" gives true ^ false, "1" gives false ^ false and
                    // "-200" gives true ^ true, so only the first is accepted.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                        Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Multiplying by -100 sends a non-negative magnitude: "-5.5" becomes 550,
                        // "0" becomes 0 and "-199.99" becomes 19999.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Number 32 identifies this value.
                        SetMaskValue(0xFFFF, value, 32);

                        // An accepted entry becomes the new lower bound and the text restored on
                        // later rejections.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (" + "-199,99" + " -> " + "0" + ")";
                        string caption = "Only number (" + "-199,99" + " -> " + "0" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Reverts to valueminreltempcorr rather than the shared lastvalue, so this
                        // box's rollback does not touch the setpoint boxes' saved text.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure reverts to the saved lower-bound text as well.
                string message = "Only number (" + "-199,99" + " -> " + "0" + ")";
                string caption = "Only number (" + "-199,99" + " -> " + "0" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus loss revalidates this box and rewrites number 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same -200 < x <= 0 test as on Return.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                    Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    // The same sign flip applies: "-0.25" becomes 25.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    // Writes number 32.
                    SetMaskValue(0xFFFF, value, 32);

                    // Updates the lower bound used by the correction box.
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "-199,99" + " -> " + "0" + ")";
                    string caption = "Only number (" + "-199,99" + " -> " + "0" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Reverts to the saved lower-bound text.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "-199,99" + " -> " + "0" + ")";
                string caption = "Only number (" + "-199,99" + " -> " + "0" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Stores the current text straight into the upper-bound string that the correction box
            // is checked against.
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 <= x <= 199.99. Example: 0 is accepted and -0,01 is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // "12.34" becomes 1234; there is no sign flip, unlike the minimum box.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Number 33 identifies this value.
                        SetMaskValue(0xFFFF, value, 33);
                        // An accepted entry becomes the new upper bound and the text restored on
                        // later rejections.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (" + "0" + " -> " + "199,99" + ")";
                        string caption = "Only number (" + "0" + " -> " + "199,99" + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Reverts to valuemaxreltempcorr, not lastvalue.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "0" + " -> " + "199,99" + ")";
                string caption = "Only number (" + "0" + " -> " + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Unparseable text also reverts to the saved upper bound.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Focus loss revalidates this box and rewrites number 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same test as on Return: "199.99" gives true ^ false and is accepted, and "200"
                // gives false ^ false and is rejected.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Scaled by 100 with rounding to the nearest integer.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    // Writes number 33.
                    SetMaskValue(0xFFFF, value, 33);
                    // Updates the upper bound used by the correction box.
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + "0" + " -> " + "199,99" + ")";
                    string caption = "Only number (" + "0" + " -> " + "199,99" + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Reverts to the saved upper-bound text.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + "0" + " -> " + "199,99" + ")";
                string caption = "Only number (" + "0" + " -> " + "199,99" + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Copies this box's text into the shared lastvalue, overwriting the text the setpoint and
        /// correction boxes revert to.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
    }
}
