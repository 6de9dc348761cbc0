using System;
using System.Threading;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class FormUI09x_fw_0205: Form
    {
        #region Own
        /// <summary>
        /// Setpoint text boxes whose handlers below parse the text only on Return or focus loss.
        /// Between those events the box may hold any partial text, such as a lone minus sign,
        /// without a message.
        /// </summary>
        private TextBox Tb_Temperature_SetHeatingCurve;
        private TextBox Tb_Temperature_SetDHWTemp;
        /// <summary>
        /// Only read by Tb_Humidity_CorrRH_Enter in this code, which copies its text into
        /// lastvalue.
        /// </summary>
        private TextBox Tb_Humidity_CorrRH;
        private TextBox Tb_Humidity_MinRH;
        private TextBox Tb_Humidity_MaxRH;
        
        /// <summary>
        /// Every label declared in this group is one of the unit captions that
        /// Cb_Temperature_OperationMode_SelectedIndexChanged sets to "°F" or "°C".
        /// </summary>
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label23;
        private Label label22;
        /// <summary>
        /// Its Text, not its index, is compared with "°F" and "°C" in the selection handler, so the
        /// item strings must match those exactly, including the degree sign.
        /// </summary>
        private ComboBox Cb_Temperature_OperationMode;
        private Label label37;
        private Label label36;
        private Label label45;
        private Label label44;
        /// <summary>
        /// Hot-water lower and upper limit boxes. Each is checked only against the -200 &lt; x
        /// &lt;= 199.99 window and written on its own, not compared with the other.
        /// </summary>
        private TextBox Tb_Temperature_SetDHWTemp_Min;
        private TextBox Tb_Temperature_SetDHWTemp_Max;
        private Label label41;
        private Label label40;
        /// <summary>
        /// Upper outdoor limit box, written to maxoutsidetemp after the same range check and
        /// hundredths scaling as the lower limit.
        /// </summary>
        private TextBox Tb_Temperature_SetOutsideTemp_Max;
        private Label label47;
        private Label label51;
        #endregion
        #region Own
       

        


        /// <summary>
        /// Commits the lower outdoor limit when Return is pressed. Other keys fall through and do
        /// nothing.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(
       object sender,
       KeyEventArgs e)
        {
            // Any exception in this block ends in the catch below, whether it comes from parsing
            // or from SetValue. The catch shows the range message and restores lastvalue.
            try
            {
                // Only Return commits. Other keys leave the text unparsed, so typing stays free
                // until Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                    {
                        // The lock on this form wraps the device write and the lastvalue update,
                        // so the pair runs serialised for this instance.
                        Monitor.Enter(this);
                        // Scales to hundredths for the device. For example, 21.5 becomes 2150 and
                        // -12.34 becomes -1234. Convert.ToInt64 rounds to the nearest integer,
                        // with ties going to even, so input beyond two decimals is rounded rather
                        // than cut off.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        // SetValue receives the scaled integer and the minoutsidetemp target. This
                        // call runs only after the range check passed, so SetValue never sees a
                        // value outside -20000 to 19999 here.
                        SetValue(writeValue, minoutsidetemp);
                        // The accepted text becomes the new restore point for later rejected
                        // input.
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        // Monitor locks are reentrant for the thread that holds them, so the UI
                        // thread can take this lock again in a nested handler without blocking.
                        // Each Enter needs a matching Exit.
                        Monitor.Exit(this);
                    }
                    else
                    {


                        // The same string serves as message and caption. The dialog has only an OK
                        // button and blocks the UI thread until it is dismissed, so the revert
                        // below runs after it closes.
                        string message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Out-of-range input is reverted to the saved text. Nothing is written to
                        // the device.
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text does not parse, for example when it is empty or contains
                // letters. The same warning is shown and the text is reverted, with no write.
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Losing focus commits the value the same way as Return does. After Return and then
        /// leaving the box, the same value is written twice.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(
       object sender,
       EventArgs e)
        {
            // Leave fires whenever focus moves away, even if the text was not edited, so an
            // unchanged valid value is parsed and written again.
            try
            {
                // Same -200 < x <= 199.99 window as the Return path.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                {
                    // The lock covers only the write and the lastvalue update. The range check and
                    // any message box stay outside it.
                    Monitor.Enter(this);
                    // Hundredths scaling, for example 5 becomes 500.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    // For example, -37.25 scales to -3725 and is written to minoutsidetemp.
                    SetValue(writeValue, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // The restored text is not sent to the device. The device keeps whatever was
                    // last written successfully.
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text on focus so that invalid input can be reverted to it.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// Return commit for the upper outdoor limit, following the lower-limit flow. The write and
        /// the lastvalue update sit in try/finally, so Monitor.Exit runs even if SetValue throws,
        /// and the exception then still reaches the outer catch.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(
      object sender,
      KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -200 < x <= 199.99, for example -199.99 passes and -200 fails.
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Hundredths, for example 30 becomes 3000.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        // No comparison with the lower outdoor limit is made. A maximum below the
                        // minimum passes as long as it is inside the window.
                        SetValue(writeValue, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the upper outdoor limit. It pairs with the Return handler above
        /// and uses the same try/finally around the lock.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(
       object sender,
       EventArgs e)
        {
            try
            {
                // Same window as the Return path for the upper outdoor limit.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Hundredths scaling, as on the Return path.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                    // For example, 199.99 passes and becomes 19999. 199.999 fails the window check
                    // before any scaling is done.
                    SetValue(writeValue, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {


                    string message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the hot-water setpoint text for a possible revert.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// Return commit for the hot-water setpoint, written to setdhwtemp. It is not compared with
        /// the hot-water minimum and maximum boxes.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(
     object sender,
     KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -200 < x <= 199.99. For example, 55 passes and 200 fails.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Hundredths, for example 55.5 becomes 5550.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        // Negative input is accepted as well. For example, -0.5 scales to -50 and
                        // is written as is.
                        SetValue(writeValue, setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {


                        string message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the hot-water setpoint, with the same window, scaling and
        /// setdhwtemp target as the Return handler.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(
      object sender,
      EventArgs e)
        {
            try
            {
                // Same window on focus loss.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling on focus loss.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                    SetValue(writeValue, setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the hot-water minimum text for a possible revert.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Return commit for the hot-water minimum, written to mindhwtemp.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(
     object sender,
     KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -200 < x <= 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Hundredths, for example 40 becomes 4000.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        // Only two decimals reach the device. For 40.004 the product is about
                        // 4000.4, which rounds to 4000 before this call.
                        SetValue(writeValue, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {


                        string message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the hot-water minimum, with the same window, scaling and
        /// mindhwtemp target as the Return handler.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(
      object sender,
      EventArgs e)
        {
            try
            {
                // Same window on focus loss.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling on focus loss.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                    SetValue(writeValue, mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the hot-water maximum text for a possible revert.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Return commit for the hot-water maximum, written to maxdhwtemp. It is not compared with
        /// the hot-water minimum.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(
      object sender,
      KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -200 < x <= 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Hundredths, for example 65 becomes 6500.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        // For example, 65.126 gives about 6512.6, which rounds to 6513, so the
                        // device stores 65.13.
                        SetValue(writeValue, maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {


                        string message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the hot-water maximum, with the same window, scaling and
        /// maxdhwtemp target as the Return handler.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(
      object sender,
      EventArgs e)
        {
            try
            {
                // Same window on focus loss.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling on focus loss.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    SetValue(writeValue, maxdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the heating-curve text for a possible revert.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        /// <summary>
        /// Return commit for the heating curve. Unlike the temperature handlers, it accepts only
        /// whole numbers and sends them without scaling.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(
     object sender,
     KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts the whole numbers 1 to 4 that the message reads, so 0 and 0.3 fail
                    // and 4 passes.
                    if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                    {
                        // Reached only for 1, 2, 3 or 4. The value 5 fails because both
                        // comparisons are false, and 2.5 fails because 2.5 % 1 is 0.5.
                        Monitor.Enter(this);
                        // The heating curve is written unscaled, unlike the temperatures.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        // Convert.ToInt64 does no real rounding here, because the check lets only
                        // whole values through. The text "3" is written as 3.
                        SetValue(writeValue, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {


                        // The message text states the range shown to the operator. The check above
                        // defines the range actually accepted.
                        string message = "Only number (1 -> 4)";
                        String caption = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 4)";
                String caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the heating curve, with the same whole-number check and unscaled
        /// write to setheatingcurve.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(
      object sender,
      EventArgs e)
        {
            try
            {
                // Same whole numbers 1 to 4 on focus loss.
                if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                {
                    Monitor.Enter(this);
                    // Unscaled, the same way as on the Return path.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(writeValue, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (1 -> 4)";
                    String caption = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 4)";
                String caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }
        

        /// <summary>
        /// Only the unit label text changes. Values already entered and values on the device are
        /// not converted. Any combo text other than "°F" or "°C" leaves the labels as they are.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exact string match, case and degree sign included. The handler reads the combo's
            // text after the selection has changed.
            if (Cb_Temperature_OperationMode.Text == "°F")
            {
                // The same 13 labels are set in both branches, so a new unit label must be added
                // to both to stay in step.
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
            // Checked even after the °F branch has run. The two strings differ, so at most one
            // branch changes the labels on a given call.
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
        /// Saves the humidity setpoint text for a possible revert.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// Return commit for the humidity setpoint, written to setrh.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(
    object sender,
    KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.01 < x <= 100. Zero passes, and so does -0.005, which then rounds
                    // to 0 once scaled. 100.01 fails.
                    if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // Hundredths, for example 45.5 % becomes 4550 and 100 becomes 10000.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        // Values below one hundredth vanish. For example, 0.004 scales to 0.4 and
                        // is written as 0.
                        SetValue(writeValue, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {


                        string message = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the humidity setpoint, with the same window, scaling and setrh
        /// target as the Return handler.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(
      object sender,
      EventArgs e)
        {
            try
            {
                // Same humidity window on focus loss.
                if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling on focus loss.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                    SetValue(writeValue, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum humidity text for a possible revert.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Return commit for the minimum humidity, written to minrh.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(
     object sender,
     KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -0.01 < x <= 100. No check against the maximum humidity is made here.
                    if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // Hundredths, for example 30 becomes 3000.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        // The largest value this path can send is 10000, for input of exactly 100,
                        // and the smallest is 0.
                        SetValue(writeValue, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {


                        string message = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the minimum humidity, with the same window, scaling and minrh
        /// target as the Return handler.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(
      object sender,
      EventArgs e)
        {
            try
            {
                // Same window on focus loss.
                if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling on focus loss.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                    SetValue(writeValue, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum humidity text for a possible revert.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Return commit for the maximum humidity, written to maxrh.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(
     object sender,
     KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -0.01 < x <= 100. No check against the minimum humidity is made here.
                    if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // Hundredths, for example 70 becomes 7000.
                        Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        // For example, 85.25 becomes 8525. A value equal to or below the minimum
                        // humidity is written just the same.
                        SetValue(writeValue, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {


                        string message = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the maximum humidity, with the same window, scaling and maxrh
        /// target as the Return handler.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(
      object sender,
      EventArgs e)
        {
            try
            {
                // Same window on focus loss.
                if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling on focus loss.
                    Int64 writeValue = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    SetValue(writeValue, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else
                {


                    string message = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only stores the text for a revert. No write handler for this box appears here.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Humidity_CorrRH.Text;
        }
        #endregion
        #region Values
        /// <summary>
        /// Humidity setpoint box. Its handlers accept -0.01 &lt; x &lt;= 100 and write the value in
        /// hundredths to setrh.
        /// </summary>
        private TextBox Tb_Humidity_SetRH;
       

        #endregion
    }
}
