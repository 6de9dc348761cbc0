using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0218 : System.Windows.Forms.Form
    {
        #region Lokalni promene


        /// <summary>
        /// Restore point shared by every box in this file. Each Enter handler copies its own box's
        /// text here, and each accepted value overwrites it. On rejection, the box being edited is
        /// reset to whatever this field holds, which is the text stored by the most recent Enter
        /// handler or accepted write.
        /// </summary>
        public string lastvalue;



        #endregion Lokalni promene

        #region  Proměnné

        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp;
        private System.Windows.Forms.TextBox Tb_Humidity_DecSetPlaces;
        private System.Windows.Forms.TextBox Tb_Humidity_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Humidity_CorrRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MinRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MaxRH;
        /// <summary>
        /// Every label field declared here is a unit label, and the operation-mode handler gives
        /// all of them the same text.
        /// </summary>
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// The unit choice is decided by this box's Text rather than by its index, and only the
        /// exact strings "°F" and "°C" have any effect.
        /// </summary>
        private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox Tb_Humidity_SetRH;



        #endregion Proměnné

        #region Funkce

        //funkce pro nastaveni pozadovane hodnoty DHW Temperature - Set
        private void Tb_Temperature_SetDHWTemp_Leave(System.Object sender, System.EventArgs e)
        {
            // There is no Return check here, so each time focus leaves the box the text is parsed
            // again and, if valid, sent again.
            try
            {
                // The XOR keeps -200 < x <= 199.99. For x = -250 both sides are true and XOR gives
                // false; for x = 50 only the left side is true; for x = 250 both sides are false.
                // Empty or non-numeric text throws FormatException, which leads to the catch
                // block.
                if ((System.Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                {
                    // Holds the monitor of this form instance while the value is sent and
                    // lastvalue is updated, so any other code that locks on the same form waits
                    // until Exit.
                    System.Threading.Monitor.Enter(this);
                    // Scales to hundredths. Convert.ToInt64 rounds to nearest, ties to even, so
                    // 45.5 becomes 4550, and -12.34 becomes -1234 even if the double product is a
                    // hair off.
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                    SetValue(sigh1, setdhwtemp);
                    // Only a value that passed the check and was sent becomes the new restore
                    // point.
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range path. The same range text is used as both caption and message,
                    // and the box is reset only after the user closes the dialog.
                    string caption = "Only number (-199,99 -> +199,99)";
                    string message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (-199,99 -> +199,99)";
                string message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }


        //funkce pro posledni hodnotu DHW Temperature - Min
        private void Tb_Temperature_SetDHWTemp_Min_Enter(System.Object sender, System.EventArgs e)
        {

            // Saves the Min box's text when it gains focus, so that a rejected edit in this box
            // can be undone.
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        //funkce pro nastaveni povolene hodnoty DHW Temperature - Min
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Parsing happens inside the try, so a bad entry on Return ends in the catch block
            // with the same message as a value out of range.
            try
            {
                // Any key other than Return does nothing, so the text is not checked while the
                // user is still typing.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // Same window as the set box, -200 < x <= 199.99. For example, 199.99 passes
                    // and 200 is rejected.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value goes to target mindhwtemp in hundredths. For example, 35.5
                        // gives 3550.
                        long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        SetValue(sigh1, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string caption = "Only number (-199,99 -> +199,99)";
                        string message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The box returns to the text saved by this box's Enter handler, or to a
                        // later accepted value.
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                // Covers empty or non-numeric text after Return, as well as exceptions raised
                // while sending.
                string caption = "Only number (-199,99 -> +199,99)";
                string message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;


            }
        }
		//funkce pro nastaveni povolene hodnoty DHW Temperature - Min onLeave
        private void Tb_Temperature_SetDHWTemp_Min_Leave(System.Object sender, System.EventArgs e)
        {
            // Repeats the Return handler's work when focus leaves, so a value typed without
            // pressing Return is still checked and sent.
            try
            {
                // Accepts -200 < x <= 199.99. For example, -199.995 passes and -200 fails, because
                // for -200 both comparisons are true.
                if ((System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                    // The target is mindhwtemp, the same as in the Return handler.
                    SetValue(sigh1, mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string caption = "Only number (-199,99 -> +199,99)";
                    string message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (-199,99 -> +199,99)";
                string message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The reset happens while focus is already leaving, so the user sees the old text
                // restored in the box they just left.
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;


            }
        }
 
        //funkce pro posledni hodnotu DHW Temperature - Max
        private void Tb_Temperature_SetDHWTemp_Max_Enter(System.Object sender, System.EventArgs e)
        {

            // Saves the Max box's text on focus for later restoring.
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        //funkce pro nastaveni povolene hodnoty DHW Temperature - Max
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return triggers the check and the send; other keys pass through unhandled.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // The same XOR window applies to the maximum: 80 passes, and 300 falls into
                    // the else branch.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Sent to target maxdhwtemp in hundredths. For example, 60.25 becomes
                        // 6025.
                        long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        SetValue(sigh1, maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string caption = "Only number (-199,99 -> +199,99)";
                        string message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the text saved by the Enter handler above, unless an accepted
                        // write has replaced it since.
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                // Unparseable input, such as letters or an empty box, is caught here and the box
                // is reset.
                string caption = "Only number (-199,99 -> +199,99)";
                string message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;


            }
        }
		//funkce pro nastaveni povolene hodnoty DHW Temperature - Max onLeave
        private void Tb_Temperature_SetDHWTemp_Max_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A Leave check that matches the Return handler: accepted values are greater than
                // -200 and at most 199.99.
                if ((System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Scales by 100 before the write, exactly as the Return path does.
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    SetValue(sigh1, maxdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string caption = "Only number (-199,99 -> +199,99)";
                    string message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (-199,99 -> +199,99)";
                string message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The reset value comes from lastvalue, not from what the device side holds.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;


            }
        }

        //funkce pro posledni hodnotu Heating Curve
        private void Tb_Temperature_SetHeatingCurve_Enter(System.Object sender, System.EventArgs e)
        {

            // Saves the heating-curve text on focus so that a rejected entry can be put back.
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        //funkce pro nastaveni povolene hodnoty Heating Curve
        private void Tb_Temperature_SetHeatingCurve_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Keys other than Return are ignored, so nothing is checked or sent while typing.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // This passes only the whole numbers 1 to 4 that the message says.
                    if (((System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Unlike temperatures this value is not multiplied by 100.
                        long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        // Sent to target setheatingcurve with no scaling. For example, the text
                        // "3" gives 3.
                        SetValue(sigh1, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        // Reached for whole numbers outside 1 to 4, such as 0 or 5, and for
                        // fractions such as 2.5, which fail the % 1 test.
                        string caption = "Only number (1 -> 4)";
                        string message = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                // Text that does not parse as a number, including an empty box, ends here and the
                // previous text is restored.
                string caption = "Only number (1 -> 4)";
                string message = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetHeatingCurve.Text = lastvalue;


            }
        }
		
		//funkce pro nastaveni povolene hodnoty Heating Curve onLeave
        private void Tb_Temperature_SetHeatingCurve_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The rule is the whole numbers 1 to 4, as in the Return handler.
                if (((System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The value is already a whole number here, so Convert.ToInt64 only changes
                    // its type.
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(sigh1, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string caption = "Only number (1 -> 4)";
                    string message = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The restore uses the shared lastvalue, as every other box in this file does.
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (1 -> 4)";
                string message = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;


            }
        }


        //funkce pro zmenu provozniho modu
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
          {   

            //jestlize mod °F
            if ((Cb_Temperature_OperationMode.Text == "°F"))
            { 
                // All thirteen unit labels get the same text. Numbers already in the boxes are not
                // converted, so only the displayed unit changes.
                label22.Text = "°F";
                label23.Text = "°F";
                label27.Text = "°F";
                label36.Text = "°F";
                label37.Text = "°F";
                label47.Text = "°F";
                label51.Text = "°F";
		label28.Text = "°F";
                label40.Text  = "°F";
                label41.Text  = "°F";
		label29.Text  = "°F";
                label44.Text  = "°F";
                label45.Text  = "°F";
            }

            //jestlize mod °C
            if ((Cb_Temperature_OperationMode.Text == "°C"))
            {
                // Mirrors the °F branch with the same labels. Any combo text other than these two
                // strings leaves the labels as they were.
                label22.Text = "°C";
                label23.Text = "°C";
                label27.Text = "°C";
                label36.Text = "°C";
                label37.Text = "°C";
                label47.Text = "°C";
                label51.Text = "°C";
		label28.Text = "°C";
                label40.Text  = "°C";
                label41.Text  = "°C";
		label29.Text  = "°C";
                label44.Text  = "°C";
                label45.Text  = "°C";
            }

        }




        //funkce pro posledni hodnotu Set
        private void Tb_Humidity_SetRH_Enter(System.Object sender, System.EventArgs e)
        {

            // Saves the humidity set box's text on focus so that a rejected entry can be restored.
            lastvalue = Tb_Humidity_SetRH.Text;
        }
            //funkce pro nastaveni povoleneho hodnoty Set
        private void Tb_Humidity_SetRH_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return triggers parsing; every other key is left for the text box to
                // handle.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // (x <= 100) ^ (x <= -0.01) keeps -0.01 < x <= 100. So 0 and 100 pass, while
                    // 100.5 and -1 fail. -0.005 also passes, and it scales to -0.5, which
                    // Convert.ToInt64 rounds to 0.
                    if ((System.Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Percent in hundredths. For example, 55.25 becomes 5525, which is sent to
                        // target setrh.
                        long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        SetValue(sigh1, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string caption = "Only number (0 -> 100)";
                        string message = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the saved text after the out-of-range message has been closed.
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Covers empty or non-numeric input and any exception raised while sending.
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;


            }
        }
		
		//funkce pro nastaveni povoleneho hodnoty Set onLeave
        private void Tb_Humidity_SetRH_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The same window as the Return handler, checked again whenever focus leaves the
                // box.
                if ((System.Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    // The same scaling by 100 and the same target, setrh.
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                    SetValue(sigh1, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string caption = "Only number (0 -> 100)";
                    string message = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }



        //funkce pro posledni hodnotu Constant Humidity Min
        private void Tb_Humidity_MinRH_Enter(System.Object sender, System.EventArgs e)
        {

            // Saves the minimum-humidity text on focus for restoring.
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        //funkce pro nastaveni povolene hodnoty Constant Humidity Min
        private void Tb_Humidity_MinRH_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // The check runs only when Return is pressed.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // Accepts -0.01 < x <= 100. For example, 30 passes and 120 is rejected.
                    if ((System.Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        // The target is minrh, and the value is in hundredths, so 30 becomes 3000.
                        SetValue(sigh1, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string caption = "Only number (0 -> 100)";
                        string message = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_MinRH.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // A parse failure restores the saved text, the same as an out-of-range value does.
                Tb_Humidity_MinRH.Text = lastvalue;


            }
        }
		//funkce pro nastaveni povolene hodnoty Constant Humidity Min onLeave
        private void Tb_Humidity_MinRH_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Runs the minimum-humidity check on focus loss with the same window.
                if ((System.Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                    // Sends to minrh again, even when the text has not changed since the last
                    // write.
                    SetValue(sigh1, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string caption = "Only number (0 -> 100)";
                    string message = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;


            }
        }


        //funkce pro posledni hodnotu  Constant Humidity Max
        private void Tb_Humidity_MaxRH_Enter(System.Object sender, System.EventArgs e)
        {

            // Saves the maximum-humidity text on focus for restoring.
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        //funkce pro nastaveni povolene hodnoty Constant Humidity Max
        private void Tb_Humidity_MaxRH_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // The range check and the write happen only on Return.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // The same window as the other humidity boxes, -0.01 < x <= 100. The code does
                    // not compare this box with the minimum box.
                    if ((System.Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        // The target is maxrh. For example, 70.5 becomes 7050.
                        SetValue(sigh1, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string caption = "Only number (0 -> 100)";
                        string message = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_MaxRH.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Unparseable text, such as an empty box, brings back the saved value.
                Tb_Humidity_MaxRH.Text = lastvalue;


            }
        }
		//funkce pro nastaveni povolene hodnoty Constant Humidity Max onLeave
         private void Tb_Humidity_MaxRH_Leave(System.Object sender, System.EventArgs e)
         {
            try
            {
                // Runs the same maximum check when focus leaves the box.
                if ((System.Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    // Sends to maxrh in hundredths, as the Return path does.
                    SetValue(sigh1, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string caption = "Only number (0 -> 100)";
                    string message = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;


            }
        }




        //funkce pro posledni hodnotu Corrected by RH
        private void Tb_Humidity_CorrRH_Enter(System.Object sender, System.EventArgs e)
        {

            // Saves the correction box's text on focus for restoring.
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        //funkce pro nastaveni povolene hodnoty Corrected by RH
        private void Tb_Humidity_CorrRH_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return starts the check; other keys are ignored.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // Uses the humidity window -0.01 < x <= 100. For example, 5 passes and -2
                    // fails.
                    if ((System.Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        // The target is corrh. For example, 5 becomes 500.
                        SetValue(sigh1, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string caption = "Only number (0 -> 100)";
                        string message = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_CorrRH.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // An entry that cannot be parsed brings back the saved text.
                Tb_Humidity_CorrRH.Text = lastvalue;


            }
        }

		//funkce pro nastaveni povolene hodnoty Corrected by RH onLeave
        private void Tb_Humidity_CorrRH_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Runs the correction check when focus leaves the box.
                if ((System.Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (System.Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    long sigh1 = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                    // Scaled to hundredths and sent to corrh, as on Return.
                    SetValue(sigh1, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string caption = "Only number (0 -> 100)";
                    string message = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 100)";
                string message = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;


            }
        }


        /// <summary>
        /// Saves this box's text on focus. On rejection it is this box, not the set-places box,
        /// that is reset.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// Reads this box and the set-places box together and sends both values as one combined
        /// number.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // Both limits are tested. Any value from 0 to 2 passes.
                    if ((System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
                    {
                        // Unlike the other handlers in this file, Exit sits in a finally block. A
                        // parse failure or overflow while building the value still releases the
                        // lock before the outer catch runs.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Values inside 0 to 2 are rounded ties-to-even, so 1.5 becomes 2 and 0.5
                        // becomes 0.
                        short onlyone = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // The set-places box is parsed here without a range check. If its text
                        // does not parse, the exception is caught below, and the message and reset
                        // fall on this box.
                        short dwoboform = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Set places go into the high byte and show places into the low byte. For
                        // example, set 2 and show 1 give (2 << 8) + 1 = 513. If the set box holds
                        // 200, then 200 << 8 = 51200, which is too large for Int16, so ToInt16
                        // throws OverflowException and the catch block handles it.
                        long spoj = System.Convert.ToInt16(dwoboform << 8) + System.Convert.ToInt16(onlyone);

                        // The combined value is sent to target decplaces2.
                        SetValue(spoj, decplaces2);
                        // The restore point becomes this box's text, even though both values were
                        // sent.
                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }

                    }
                    else
                    {
                        // Reached for numbers outside 0 to 2. For example, 3 or -1 brings back the
                        // previous text.
                        string caption = "Only number (0 -> 2)";
                        string message = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_DecShowPlace.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                // Also reached when either box holds text that does not parse, or when the packed
                // value overflows Int16.
                string caption = "Only number (0 -> 2)";
                string message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Humidity_DecShowPlace.Text = lastvalue;


            }
        }
		
	//funkce pro nastaveni povolene hodnoty Humidity DecShowPlace onLeave
        private void Tb_Humidity_DecShowPlace_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The rule is the same as on Return: 0 <= value <= 2 is tested, and both boxes are
                // combined into one register write.
                if ((System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
                {
                    // The lock is released in finally, so a failure in building the value cannot
                    // leave the form locked.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Rounding ties-to-even applies here too, so 1.5 is sent as 2 in the low byte.
                    short onlyone = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    short dwoboform = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    // Set places shifted by 8, plus show places. For example, set 0 and show 2
                    // give 2.
                    long spoj = System.Convert.ToInt16(dwoboform << 8) + System.Convert.ToInt16(onlyone);
                    SetValue(spoj, decplaces2);
                    // Saves this box's text as the restore point once the combined value has been
                    // sent.
                    lastvalue = Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string caption = "Only number (0 -> 2)";
                    string message = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string caption = "Only number (0 -> 2)";
                string message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Resets only the show-places box, even if the text that failed came from the
                // set-places box.
                Tb_Humidity_DecShowPlace.Text = lastvalue;


            }
        }


        //funkce pro nastaveni povolene hodnoty Humidity DecSetPlace

        private void Tb_Humidity_DecSetPlaces_Enter(System.Object sender, System.EventArgs e)
        {
            // Saves the set-places text on focus so that a rejected edit can be restored.
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }


        /// <summary>
        /// The mirror of the show-places Return handler: this box is range-checked, and the other
        /// box is read as it is.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                // The combined value is sent only when Return is pressed in this box.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // The limits 0 and 2 are tested for the set-places value.
                    if ((System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0))
                    {
                        // Exit is in finally, so any exception while building the value still
                        // frees the lock before the outer catch runs.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // The show-places box is parsed without a range check, so if its text is
                        // invalid, this box is the one that is reset.
                        short onlyone = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        short dwoboform = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Packs this box's value into the high byte. For example, set 1 and show 2
                        // give (1 << 8) + 2 = 258.
                        long spoj = System.Convert.ToInt16(dwoboform << 8) + System.Convert.ToInt16(onlyone);

                        SetValue(spoj, decplaces2);
                        // This box's text becomes the restore point after the combined write.
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }

                    }
                    else
                    {
                        // Numbers outside 0 to 2, such as 5, show the message and bring back the
                        // previous text.
                        string caption = "Only number (0 -> 2)";
                        string message = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_DecSetPlaces.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                // Parse failures in either box, and any exception raised while sending, lead here
                // and reset this box.
                string caption = "Only number (0 -> 2)";
                string message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Humidity_DecSetPlaces.Text = lastvalue;


            }
        }

        #endregion Funkce

    }
}
