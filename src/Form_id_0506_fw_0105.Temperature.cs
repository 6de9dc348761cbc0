/*
 * Validates the temperature values typed into the form's numeric text boxes and passes them on:
 * the day, night and setback heating and cooling setpoints, two relative correction limits and the
 * lowest user temperature. Every box follows one pattern. Its Enter handler saves the current text
 * as a restore value. Its KeyDown handler (on the Enter key) and its Leave handler parse the text,
 * check a range, scale it to a whole number and pass it to SetMaskValue with mask 65535 and a
 * fixed index. A successful call makes the new text the restore value; a range failure or a thrown
 * exception shows a modal message and puts the restore text back. The setpoint boxes and the
 * lowest user temperature share lastvalue, the two correction limits keep their own fields, and
 * each write plus restore update runs between Monitor.Enter(this) and Monitor.Exit(this).
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Channels;
using System.Threading;
using ESG.RcWare.SCADA.Runtime;
using ESG.Graphs.Implementation.Base;
using System.Windows.Forms.Design;

namespace Caldelio
{
	public partial class Form_id_0506_fw_0105 : System.Windows.Forms.Form
	{
		#region Form_ID_Event
		/// <summary>
		/// Handles Enter in the day heating setpoint box. Any other key is ignored, and the value
		/// is only validated and sent when Enter is pressed.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any exception in this block lands in the catch below and gets the same message as an
			// out-of-range value. That includes a FormatException from an empty box or letters,
			// and anything thrown by the SetMaskValue call.
			try
			{
				// Nothing here sets e.Handled or e.SuppressKeyPress, so after the write the Enter
				// key still continues to the control's default key handling.
				if (e.KeyCode == Keys.Enter)
				{
					// Accepts values above -200 up to 199.99. Below 199.99 only the first test is
					// true, so the XOR holds; at -200 or below both tests are true and the XOR
					// fails. For example, 21.5 passes, 250 fails the first test, and -200 fails
					// because both tests are true.
					if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)
					{
						// The device write and the update of the restore value run while holding a
						// lock on the form.
						Monitor.Enter(this);
						// Scales to hundredths for the register, so 21.5 becomes 2150 and -5.25
						// becomes -525. Convert.ToInt64 rounds halves to even, so 0.125 becomes
						// 12.5 and then 12.
						long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
						// UInt16.MaxValue is 65535, the same mask the other setpoint writes use.
						// Register 14 holds the day heating setpoint.
						SetMaskValue(UInt16.MaxValue, val, 14);
						// Stores the accepted text so that later invalid input can be restored to
						// it.
						this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{			
						// The dialog text shows the range with a decimal comma, and parsing
						// takes a comma or a point.
						String Message = "Only number (-199,99 -> +199,99)";
						// Message and Error hold the same text, and Show takes the second as the
						// window caption, so the title bar repeats the message.
						String Error = "Only number (-199,99 -> +199,99)";
						System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
						// MessageBox.Show is modal, so the restore on the next line runs only
						// after the user closes the dialog with OK.
						System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
						// Puts back the last accepted text, so the box never keeps a value that
						// was not written.
						this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
					}
				}


			}
			catch(Exception excep)
			{
				String Message = "Only number (-199,99 -> +199,99)";
				String Error = "Only number (-199,99 -> +199,99)";
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
				// lastvalue is replaced only after SetMaskValue returns, so when that call throws,
				// the text put back here is the one accepted earlier, not the one just typed.
				this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Validates and writes again when focus leaves the box. Pressing Enter and then leaving
		/// sends the same value twice.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			// Runs on every focus loss whether or not the text changed, so just tabbing through
			// the box passes its current value to SetMaskValue again.
			try
			{
				// Uses the same range test as the KeyDown handler. Text such as NaN parses but
				// makes both comparisons false, so the XOR is false and it is rejected. Infinity
				// is rejected the same way, and -Infinity makes both comparisons true.
				if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)
				{
					// Both this handler and the KeyDown handler run on the form's UI thread one
					// after another. The lock only keeps out other threads that lock on the same
					// form object.
					Monitor.Enter(this);
					// Scaling matches the KeyDown path, so 19.75 typed here is sent as 1975, the
					// same number Enter would have sent.
					long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
					// The literal 65535 equals UInt16.MaxValue, so this path and the KeyDown path
					// pass an identical mask.
					SetMaskValue(65535, val, 14);
					// After this line a later invalid entry in this box falls back to the text
					// just sent, not to what the box held when it got focus.
					this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{			
					String Message = "Only number (-199,99 -> +199,99)";
					String Error = "Only number (-199,99 -> +199,99)";
					System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
					// Only the text is put back; rejected input never reaches SetMaskValue, so the
					// last value passed there stays the last accepted one.
					this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
				}
			}
			catch(Exception excep)
			{
				String Message = "Only number (-199,99 -> +199,99)";
				String Error = "Only number (-199,99 -> +199,99)";
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
				// Same restore as in the else branch, so the box shows the same text whether the
				// input was out of range or not a number.
				this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
			}
		}

       


        /// <summary>
        /// lastvalue is shared by several setpoint boxes. Capturing it on focus makes the restore
        /// value belong to the box now being edited.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
        }

        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The night value is scaled by 100 like the others, so 18 becomes 1800 and
                        // -0.5 becomes -50.
                        long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Register 15 holds the night heating setpoint, scaled by 100 like the day
                        // value.
                        SetMaskValue(65535, val, 15);
                        // Replaces the text captured by the Enter handler, so later rejections in
                        // this box fall back to the value just sent.
                        this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The dialog always shows the range with decimal commas, while the parse
                        // above follows the current culture.
                        String Message = "Only number (-199,99 -> +199,99)";
                        String Error = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                        // Restores whichever came last: the text captured on focus or the text of
                        // the last successful write from any box sharing lastvalue.
                        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                    }
                }


            }
            catch (Exception excep)
            {
                // Reached for text the current culture cannot parse at all, such as an empty box
                // or letters, and for any exception thrown during the write.
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the night KeyDown handler. It uses the same culture-dependent parse
        /// and index 15 and writes on every focus loss where the text is valid.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // A value of exactly 199.99 passes; 200 makes both comparisons false and is
                // rejected.
                if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // Index 15 matches the KeyDown handler, so Enter followed by leaving the box
                    // sends the same scaled value twice.
                    SetMaskValue(65535, val, 15);
                    this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)";
                    String Error = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                    // Invalid text is replaced before focus moves on, so the box never keeps
                    // showing a value that was refused.
                    this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The setback heating setpoint is stored in this box.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Setback heating KeyDown. The flow, range, scale and shared restore field match the night
        /// handler; only the index differs.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Exactly 199.99 passes. 200 makes both comparisons false, so the XOR is false
                    // and the box is restored.
                    if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Negative setpoints keep their sign, so -12.5 is sent as -1250, unlike
                        // the minimum relative correction further down, which is negated.
                        long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Register 16 holds the setback heating setpoint.
                        SetMaskValue(65535, val, 16);
                        this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> +199,99)";
                        String Error = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                        // Restores lastvalue, which the Enter handler above set from this same box
                        // unless a successful write has replaced it since.
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                    }
                }


            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the setback heating box. It sends index 16 on every focus loss
        /// with valid text, including after Enter has already sent it.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Same index and scaled value as the KeyDown path, so both handlers pass an
                    // identical value for the same text.
                    SetMaskValue(65535, val, 16);
                    this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)";
                    String Error = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                    // A rejected value is not sent; the box only shows its restore text again.
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The day cooling setpoint uses the same range and scaling as the heating setpoints.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Day cooling KeyDown. The checks match the heating handlers, and index 17 is passed.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Cooling values below zero pass this test too, so -10 is accepted and sent as
                    // -1000.
                    if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Register 17 holds the day cooling setpoint.
                        SetMaskValue(65535, val, 17);
                        this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> +199,99)";
                        String Error = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                        // The restore text comes from the shared lastvalue, which this box's Enter
                        // handler filled on focus.
                        this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                    }
                }


            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for day cooling with index 17. Like the other Leave handlers, it
        /// writes even when the text was not edited.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Scaling happens just before this call, so 24 typed in the box arrives as
                    // 2400.
                    SetMaskValue(65535, val, 17);
                    this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)";
                    String Error = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                    this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Puts the night cooling text into the shared lastvalue, replacing whatever the previously
        /// focused setpoint box left there.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling KeyDown, passing index 18 with the same range and positive scale.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Parses with the current culture like every box except day heating, so the
                    // same text can be read differently on machines with different regional
                    // settings.
                    if (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Register 18 holds the night cooling setpoint.
                        SetMaskValue(65535, val, 18);
                        this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> +199,99)";
                        String Error = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                        // Only the text shown changes here; lastvalue keeps its value for the next
                        // rejection.
                        this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                    }
                }


            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for night cooling with index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // A parse exception in this handler skips the call entirely and ends in the
                    // catch, which restores the text.
                    SetMaskValue(65535, val, 18);
                    this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)";
                    String Error = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                    this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus capture for the setback cooling box, again into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Setback cooling KeyDown, passing index 19; otherwise the same as the other setpoint
        /// handlers.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Values such as 5 or 199.99 pass; -200, 200 and non-numeric text are all
                    // refused and restored.
                    if (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Register 19 holds the setback cooling setpoint.
                        SetMaskValue(65535, val, 19);
                        this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> +199,99)";
                        String Error = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                        this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                    }
                }


            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for setback cooling with index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // The scaled value uses the same factor of 100, so 27.5 arrives as 2750.
                    SetMaskValue(65535, val, 19);
                    this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)";
                    String Error = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                    // Restores the shared lastvalue text without sending anything.
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                String Error = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The relative correction limits keep their own restore fields instead of the shared
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Parses with the current culture like the setpoint boxes, but has an upper bound of 0 and
        /// a negated scale.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above -200 up to and including 0. For example, -1.5 passes, 0
                    // passes, 0.5 fails the first test, and -200 fails because both tests are
                    // true.
                    if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        // Same lock and restore-field pattern as the setpoint handlers, but the
                        // restore field here is valueminreltempcorr.
                        Monitor.Enter(this);
                        // Multiplies by -100, so the register receives the size of the negative
                        // limit: -1.5 is written as 150 and 0 as 0.
                        long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Register 32 holds the minimum relative correction.
                        SetMaskValue(65535, val, 32);
                        // Updated only after the write, so a failed parse leaves the previous
                        // accepted value for restoring.
                        this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The dialog shows the range as -199,99 to 0, matching the test above
                        // apart from the comma decimal.
                        String Message = "Only number (-199,99 -> 0)";
                        String Error = "Only number (-199,99 -> 0)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                        // Restores from valueminreltempcorr, not lastvalue, so text from a
                        // setpoint box never appears in this box.
                        this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                    }
                }


            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> 0)";
                String Error = "Only number (-199,99 -> 0)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                // The catch path also restores from valueminreltempcorr.
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave counterpart for the minimum correction. Because the value is negated, leaving with
        /// -0.25 sends 25 with index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // 0 passes because only the first comparison is true. -200 fails because both are
                // true. -199.5 passes and is sent as 19950 after the negated scaling.
                if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    // Index 32 and the negated value match the KeyDown path, so either handler
                    // sends the same number for the same text.
                    SetMaskValue(65535, val, 32);
                    this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> 0)";
                    String Error = "Only number (-199,99 -> 0)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                    // A positive entry such as 0.5 ends here with the "-199,99 -> 0" message and
                    // the previous text back in the box.
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                }
            }
            catch (Exception excep)
            {
                String Message = "Only number (-199,99 -> 0)";
                String Error = "Only number (-199,99 -> 0)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                // Parse failures restore the same field as range failures.
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Captures the restore value for the maximum relative correction on focus.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Maximum correction KeyDown. Unlike the minimum, its lower bound uses a strict less-than,
        /// so the range starts exactly at 0, and the value is not negated.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values from 0 up to 199.99. Below 0 both tests are true and the XOR
                    // fails, so -0.01 is rejected, while 0 passes.
                    if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        // The lock and restore update use valuemaxreltempcorr, separate from the
                        // minimum limit's field.
                        Monitor.Enter(this);
                        // A positive scaling factor is used here, so 2.5 is written as 250.
                        long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Register 33 holds the maximum relative correction.
                        SetMaskValue(65535, val, 33);
                        this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message gives the range as 0 to 199,99 with a comma decimal.
                        String Message = "Only number (0 -> 199,99)";
                        String Error = "Only number (0 -> 199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                    }
                }


            }
            catch (Exception excep)
            {
                // Unparsable text gets the same range message as out-of-range text.
                String Message = "Only number (0 -> 199,99)";
                String Error = "Only number (0 -> 199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Leave counterpart for the maximum correction with index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Text such as -0 passes, because the parsed zero is not less than 0, so only the
                // first comparison is true; it is then sent as 0.
                if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    Monitor.Enter(this);
                    long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    // Index 33 with positive scaling, so 1.25 is sent as 125.
                    SetMaskValue(65535, val, 33);
                    this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 199,99)";
                    String Error = "Only number (0 -> 199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                    // Restores from valuemaxreltempcorr, which was captured on focus or after the
                    // last successful write.
                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                }
            }
            catch (Exception excep)
            {
                String Message = "Only number (0 -> 199,99)";
                String Error = "Only number (0 -> 199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

		/// <summary>
		/// The lowest user temperature shares the lastvalue restore field with the setpoint boxes.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// KeyDown for the lowest user temperature. It uses the setpoint range, the positive scale
		/// of 100 and index 34.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// Uses the same range as the setpoints: above -200 up to 199.99.
					if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100);
						// Register 34 holds the lowest user temperature, scaled by 100, so 16
						// becomes 1600.
						SetMaskValue(65535, val, 34);
						// The text goes into the shared lastvalue, so it stays the restore value
						// only until another box sharing that field takes focus.
						this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						String Message = "Only number (-199,99 -> +199,99)";
						String Error = "Only number (-199,99 -> +199,99)";
						System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
						// Restores the shared lastvalue text that the Enter handler above captured
						// from this box.
						this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
					}
				}
				
				
			}
			catch (Exception excep)
			{
				String Message = "Only number (-199,99 -> +199,99)";
				String Error = "Only number (-199,99 -> +199,99)";
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
				// Unparsable input is restored the same way as an out-of-range value.
				this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for the lowest user temperature. It sends index 34 on every focus loss
		/// with valid text.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					long val = System.Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100);
					// Same index and scale as the KeyDown path, so 16.5 is sent as 1650 from
					// either handler.
					SetMaskValue(65535, val, 34);
					this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					String Message = "Only number (-199,99 -> +199,99)";
					String Error = "Only number (-199,99 -> +199,99)";
					System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
					// On a range failure no value is sent, and the box goes back to the shared
					// restore text.
					this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
				}
			}
			catch (Exception excep)
			{
				String Message = "Only number (-199,99 -> +199,99)";
				String Error = "Only number (-199,99 -> +199,99)";
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, Error, buttons);
				// Same restore as the range failure, so every rejected entry leaves the box
				// showing the last accepted or captured text.
				this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
			}
		}
		#endregion Form_ID_Event
	}
}
