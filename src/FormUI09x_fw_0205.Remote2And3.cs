/*
 * Handlers for the remote-2 and remote-3 text boxes (step, min, max, value and decimal places)
 * check the typed number and store it in the form's settings fields. Each box has a KeyDown
 * handler that acts only on Return and a Leave handler that runs the same check whenever focus
 * leaves. Accepted numbers are scaled to hundredths and passed to SetValue or SetMaskValue while a
 * Monitor lock on the form is held. The Enter handlers copy the box text into the shared lastvalue
 * field, and most rejections put that text back after showing a message box. Both step boxes write
 * into step3, and each decimal-places pair is packed into one value.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    
    public partial class FormUI09x_fw_0205 : Form
	{
        #region TEXT BOX
        /// <summary>
        /// On Return, takes the remote-2 step as a number above 0 and at most 2.55 and stores it as
        /// hundredths in the low byte of step3. Any other key falls straight through without
        /// parsing.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                    {
                        // Locks on the form instance, so this write is serialised with any other
                        // code that locks on the same object.
                        Monitor.Enter(this);
                        // Converts to hundredths. For example, 1.25 becomes 125. Convert.ToInt64
                        // rounds to the nearest integer instead of truncating, so 2.55 * 100,
                        // which as a double lies just under 255, still gives 255. That fits the
                        // 8-bit field.
                        ushort bd = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100);


                        // step3 is shared with the remote-3 step. This write passes mask
                        // 0x000000FF with the value in bits 0 to 7, while the remote-3 handlers
                        // pass 0x0000FF00 with their value shifted into bits 8 to 15.
                        this.SetMaskValue(0x000000FF, bd, this.step3);

                        // Records the accepted text, so a later rejection in this box reverts to
                        // it.
                        this.lastvalue = Tb_Rem2_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range number: the message appears, and the box then reverts to
                        // lastvalue.
                        var message = "Only number (0 -> 2,55)";
                        var caption = "Only number (0 -> 2,55)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }

        }
        /// <summary>
        /// Same check and write as the KeyDown handler, with no key filter. Pressing Return and
        /// then leaving the box sends the same value twice.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    ushort bd = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100);

                    // Same low-byte write into step3 as on Return.
                    this.SetMaskValue(0x000000FF, bd, this.step3);

                    this.lastvalue = Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 2,55)";
                    var caption = "Only number (0 -> 2,55)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Step.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }

        }

        /// <summary>
        /// Copies the current text when the box gains focus, so a rejected edit can be undone to
        /// what was there before.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem2_Min.Text; }
        /// <summary>
        /// On Return, stores the remote-2 minimum as signed hundredths in minremote2.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR pattern accepts -200 < x <= 199.99. For example, -200 makes
                    // both sides true and is rejected, -199.99 is accepted, 199.99 is accepted and
                    // 200 is rejected.
                    if ((Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Keeps the sign, unlike the step handlers' ushort. For example, -12.34
                        // becomes -1234. Convert.ToInt64 rounds, so tiny double errors in the
                        // multiplication do not lose a hundredth.
                        long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Min.Text)) * 100);
                        // The scaled value goes to the minremote2 field through SetValue.
                        this.SetValue(bd, this.minremote2);
                        this.lastvalue = Tb_Rem2_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-leave version of the minimum handler. It repeats the range check and write, and it
        /// reverts to lastvalue on bad input.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Min.Text)) * 100);
                    this.SetValue(bd, this.minremote2);
                    this.lastvalue = Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Min.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the maximum box text for restoring after a rejected edit.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem2_Max.Text; }
        /// <summary>
        /// On Return, stores the remote-2 maximum in maxremote2, using the same range and
        /// hundredths scaling as the minimum.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99. The code does not compare this value with the
                    // minimum box.
                    if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text)) * 100);
                        // Writes to maxremote2 under the form lock.
                        this.SetValue(bd, this.maxremote2);
                        this.lastvalue = Tb_Rem2_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-leave version of the maximum handler.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // There are no parentheses here, but C# binds <= tighter than ^, so this is the
                // same test as in the KeyDown handler.
                if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text)) * 100);
                    this.SetValue(bd, this.maxremote2);
                    this.lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the shown-places text so a rejected entry can be restored.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem2_ShowPlace.Text; }
        /// <summary>
        /// On Return, checks the shown-places count and sends both remote-2 decimal-place counts as
        /// one packed value to decplaces5.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This is an inclusive 0-to-2 check with &&, not the XOR pattern, so 0 is
                    // accepted here. A fractional entry such as 1.5 also passes.
                    if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                    {
                        // The lock is released in the finally block. If a conversion or SetValue
                        // throws, the lock is still freed before the outer catch shows the
                        // message.
                        Monitor.Enter(this);
                        try
                        {
                        // The Convert.ToInt64 step rounds half to even, so an entry of 1.5 becomes
                        // 2 and 0.5 becomes 0.
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        // Re-reads the companion set-places box, which this handler does not
                        // range-check. If that box holds non-numeric text, the conversion throws
                        // and this box reverts to lastvalue.
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        Int64 valh;
                        // Packs the set places into the high byte and the shown places into the
                        // low byte. For example, set 1 and show 2 gives 0x0100 + 2 = 258.
                        valh = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                        // The packed pair is stored in decplaces5, so changing either box resends
                        // both counts.
                        SetValue(valh, this.decplaces5);
                        this.lastvalue = Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var message = "Only number (0 -> 2)";
                        var caption = "Only number (0 -> 2)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2)";
                var caption = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-leave version of the shown-places handler. It does the same packing into
        /// decplaces5 and also releases the lock in the finally block.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Shown places go in the low byte. The set-places box is read again on the
                    // next line.
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    Int64 valh;
                    // For example, set 2 and show 0 gives 512.
                    valh = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                    SetValue(valh, this.decplaces5);
                    this.lastvalue = Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    var message = "Only number (0 -> 2)";
                    var caption = "Only number (0 -> 2)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2)";
                var caption = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the set-places text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem2_SetPlace.Text; }
        /// <summary>
        /// On Return, checks the set-places count and sends the same packed pair as the
        /// shown-places handlers. Only the box that is validated and restored differs.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only the set-places box is range-checked here. The shown-places box is
                    // parsed without a range check.
                    if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        Int64 valh;
                        // Set places are shifted into bits 8 to 15 and added to shown places. For
                        // example, set 2 and show 1 gives 513.
                        valh = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                        // Writes to the same decplaces5 target as the shown-places handlers.
                        SetValue(valh, this.decplaces5);
                        this.lastvalue = Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var message = "Only number (0 -> 2)";
                        var caption = "Only number (0 -> 2)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2)";
                var caption = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-leave version of the set-places handler. It validates this box and rewrites
        /// decplaces5.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    Int64 valh;
                    valh = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                    // The finally block below releases the lock even if this write throws.
                    SetValue(valh, this.decplaces5);
                    this.lastvalue = Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    var message = "Only number (0 -> 2)";
                    var caption = "Only number (0 -> 2)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2)";
                var caption = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the remote-3 value text for restoring after a rejection.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem3_Value.Text; }
        /// <summary>
        /// On Return, stores the remote-3 value as signed hundredths in remote3. It uses the same
        /// -200 &lt; x &lt;= 199.99 window as the remote-2 limits.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Relational operators bind before ^, so this matches the parenthesised form
                    // used elsewhere.
                    if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // For example, 150.5 becomes 15050. The box's MaxLength, which the
                        // remote-3 shown-places handler can change, limits how many characters can
                        // be typed in the first place.
                        long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Value.Text)) * 100);


                        // Writes to remote3 under the form lock.
                        this.SetValue(bd, this.remote3);

                        this.lastvalue = Tb_Rem3_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem3_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem3_Value.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Focus-leave version of the remote-3 value handler.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Value.Text)) * 100);


                    this.SetValue(bd, this.remote3);

                    this.lastvalue = Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem3_Value.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem3_Value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Copies the remote-3 step text for restoring after a rejection.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem3_Step.Text; }
        /// <summary>
        /// On Return, takes the remote-3 step (0 &lt; x &lt;= 2.55) and places its hundredths in
        /// bits 8 to 15 of step3.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem3_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Scales, then shifts into the second byte. For example, 1.5 gives 150,
                        // and 150 << 8 = 38400 (0x9600). The largest accepted value, 255 << 8 =
                        // 65280, still fits a ushort.
                        ushort bd = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                        // The shifted value is also kept in the shortvalue field before being
                        // passed on. The Leave handler below writes step3 without setting
                        // shortvalue.
                        this.shortvalue = bd;
                        // Mask 0x0000FF00 matches the shifted position, so the remote-2 step's
                        // byte in step3 is left to the other mask.
                        this.SetMaskValue(0x0000FF00, this.shortvalue, this.step3);

                        this.lastvalue = Tb_Rem3_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 2,55)";
                        var caption = "Only number (0 -> 2,55)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem3_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem3_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-leave version of the remote-3 step handler.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem3_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    ushort bd = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);

                    // Same second-byte write into step3 as on Return, using the local value
                    // directly.
                    this.SetMaskValue(0x0000FF00, bd, this.step3);

                    this.lastvalue = Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 2,55)";
                    var caption = "Only number (0 -> 2,55)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem3_Step.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the remote-3 minimum text when the box gains focus. The handlers below do not
        /// read or update lastvalue.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem3_Min.Text; }
        /// <summary>
        /// On Return, stores the remote-3 minimum as signed hundredths in minremote3.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Min.Text)) * 100);
                        // Unlike the remote-2 handlers, lastvalue is not updated after this write.
                        this.SetValue(bd, this.minremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // On rejection only the message appears. The typed text stays in the box
                        // and nothing is written.
                        var message = "Only number (-199,99 -> +199,99)";
                        var caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ee)
            {
                // A parse failure also leaves the text as typed.
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
            }
        }
        /// <summary>
        /// Focus-leave version of the remote-3 minimum handler. It has the same window, it writes
        /// minremote3, and rejected text stays in the box.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Min.Text)) * 100);
                    this.SetValue(bd, this.minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Copies the remote-3 maximum text when the box gains focus. The handlers below do not use
        /// lastvalue.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem3_Max.Text; }
        /// <summary>
        /// On Return, stores the remote-3 maximum as signed hundredths in maxremote3. It is not
        /// compared with the minimum.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Max.Text)) * 100);
                        // Writes to maxremote3 under the form lock. lastvalue is left unchanged.
                        this.SetValue(bd, this.maxremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is shown, but the box text is not reverted.
                        var message = "Only number (-199,99 -> +199,99)";
                        var caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
            }
        }
        /// <summary>
        /// Focus-leave version of the remote-3 maximum handler, with the same range and write.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Unparenthesised form of the same -200 < x <= 199.99 test.
                if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long bd = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Max.Text)) * 100);
                    this.SetValue(bd, this.maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception ee)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Copies the remote-3 shown-places text for restoring after a rejection.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem3_ShowPlace.Text; }
        /// <summary>
        /// On Return, packs the remote-3 set and shown decimal places into decplaces6 and also
        /// resizes the remote-3 value box to suit the number of shown places.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive 0-to-2 range. The set-places box is parsed on the next lines
                    // without a range check.
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        Int64 valh;
                        // Set places go in the high byte and shown places in the low byte. For
                        // example, set 0 and show 2 gives 2.
                        valh = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                        // This is the remote-3 target, separate from remote-2's decplaces5.
                        SetValue(valh, this.decplaces6);
                        this.lastvalue = Tb_Rem3_ShowPlace.Text;

                        // Compares the raw text, so only the exact strings "2", "1" and "0" change
                        // MaxLength. Text such as "2.0" passes the numeric check but leaves
                        // MaxLength unchanged. With two places, "-199.99" needs all seven
                        // characters.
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
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var message = "Only number (0 -> 2)";
                        var caption = "Only number (0 -> 2)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                // Non-numeric text in either decimal-places box ends up here, and this box reverts
                // to lastvalue.
                var message = "Only number (0 -> 2)";
                var caption = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
#endregion
        }
    }
}
