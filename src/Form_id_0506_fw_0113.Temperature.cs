/*
 * Validates temperature set-points typed into the form's text boxes and passes each accepted value
 * to SetMaskValue as a whole number of hundredths. Each box has up to three handlers. Enter
 * remembers the current text, KeyDown acts only on Return, and Leave acts whenever focus moves
 * away; both KeyDown and Leave parse, range-check, scale and send in the same way. Accepted text
 * becomes the new remembered value, while rejected or unparsable text brings up a message box and
 * resets the box to the remembered text. Most boxes share the lastvalue field, the two
 * relative-correction boxes each keep a field of their own, and every send happens while holding
 * the monitor on the form instance.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{

    public partial class Form_id_0506_fw_0113 : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// Ignores every key but Return. On Return the text is parsed three times, twice for the
        /// range test and once to scale it, and each time commas become points under the invariant
        /// culture, so "21,5" and "21.5" both read as 21.5.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR is true only when exactly one side holds. Values above -200 and at
                    // most 199.99 pass, values of -200 or lower make both sides true, and values
                    // above 199.99 make both false, so both of those are rejected; for example
                    // -199.995 passes while 200 and -250 do not.
                    if (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= (double)(-200))
                    {
                        // The form instance is the lock object; the finally below releases it even
                        // when SetMaskValue throws, after which the outer catch shows the message
                        // and restores the text.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds the scaled double to the nearest whole number, so
                        // 21.5 becomes 2150 and -12.34 becomes -1234 hundredths.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)*100.0);
                        // The first argument is the same in every handler here; the last one
                        // selects the field, 14 for this box and its Leave handler.
                        SetMaskValue(65535, number, 14);
                        // Only after a successful send does the accepted text become the value
                        // that later rejections fall back to.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The warning text shows commas as decimal separators, which the parse
                        // takes as well as points.
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // lastvalue is shared with other boxes, so this restores whatever text was
                        // last captured or accepted through that field.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box, with no key check, so the value is validated and sent
        /// again even if Return already sent it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the same comma-tolerant invariant parse and the same accepted range as the
                // KeyDown handler, so both entry paths accept the same text.
                if (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= (double)(-200))
                {
                    // The monitor is held around the scale, send and store steps only, not around
                    // the validation above.
                    Monitor.Enter(this);
                    // Same scaling as the KeyDown path: 199.99 rounds to 19999 hundredths.
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100.0);
                    SetMaskValue(65535, number, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                // On any parse failure the box shows the remembered text instead of the rejected
                // input.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                return;
            }

        }

        /// <summary>
        /// Captures the text on focus so that a rejected edit in this box can be undone; because
        /// lastvalue is shared, this has to run before this box's own KeyDown or Leave check to
        /// give the right fallback.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same XOR test as the day box: 22 passes, while 199.991 and -200 fail.
                    if (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= (double)(-200))
                    {
                        Monitor.Enter(this);
                        // The rounding in Convert.ToInt64 absorbs small binary errors from the
                        // multiplication; 0.29 * 100 gives 28.999999999999996, which is sent as
                        // 29.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                        SetMaskValue(65535, number, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Falls back to the text captured when this box was entered or when an
                        // entry was last accepted.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                // Unparsable text, including an empty box, lands here and gets the same message as
                // an out-of-range number.
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Leave counterpart of the night heating KeyDown handler; it sends to index 15 whenever
        /// focus moves away.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // A value out of range goes to the else branch and unparsable text throws into the
                // catch; both show the same message and restore the same text.
                if (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= (double)(-200))
                {
                    Monitor.Enter(this);
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                    // Same index as the KeyDown path, so whichever of the two handlers runs last
                    // sets the field.
                    SetMaskValue(65535, number, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    // Restores the shared lastvalue, which this box's Enter handler set on focus.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Remembers the depression heating text on focus in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Handles the depression heating value, sent with index 16 under the same range and
        /// scaling as the other set-point boxes.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // -5 passes because the first side is true and the second false; -200 fails
                    // because both sides are true.
                    if (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= (double)(-200))
                    {
                        Monitor.Enter(this);
                        // Negative inputs stay negative: -5 is sent as -500.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                        SetMaskValue(65535, number, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;                       
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Restores the text from before this edit, so the box never keeps a
                        // rejected value.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Leave counterpart for the depression heating box, sending to index 16 whenever focus
        /// moves away.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= (double)(-200))
                {
                    Monitor.Enter(this);
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                    // Index 16 is shared with the KeyDown handler, so pressing Return and then
                    // leaving sends the same value twice.
                    SetMaskValue(65535, number, 16);                   
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    // Out-of-range text is replaced by the remembered text when focus leaves.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Remembers the day cooling text on focus in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Handles the day cooling value, sent with index 17; Return triggers the same check as
        /// leaving the box.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // 199.99 is the inclusive upper bound: 199.99 passes, while 200 fails because
                    // both sides are false.
                    if (System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= (double)(-200))
                    {
                        Monitor.Enter(this);
                        // 199.99 * 100 is not exact in binary but rounds to 19999.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                        SetMaskValue(65535, number, 17);                        
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }                    
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Restores the text captured on Enter or at the last accepted entry.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                // Catches parse failures and send failures alike, with one message for both.
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Leave counterpart for the day cooling box, sending to index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= (double)(-200))
                {
                    Monitor.Enter(this);
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    // The same scaled value and index as the KeyDown path.
                    SetMaskValue(65535, number, 17);                   
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Remembers the night cooling text on focus in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Handles the night cooling value, sent with index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts above -200 up to 199.99, parsed with the current culture.
                    if (System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= (double)(-200))
                    {
                        Monitor.Enter(this);
                        // Midpoints round to even: 26.125 * 100 is exactly 2612.5, which
                        // Convert.ToInt64 sends as 2612.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                        SetMaskValue(65535, number, 18);                        
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Restores the remembered text after a rejected value.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Leave counterpart for the night cooling box, sending to index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= (double)(-200))
                {
                    Monitor.Enter(this);
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                    // The same scaling and index as the KeyDown path, so both agree for the same
                    // text.
                    SetMaskValue(65535, number, 18);                   
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Remembers the depression cooling text on focus in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Handles the depression cooling value, sent with index 19 with the same range and scaling
        /// as the other set-points.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // 0 passes because only the first side is true; -199.99 passes as well.
                    if (System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= (double)(-200))
                    {
                        Monitor.Enter(this);
                        // -199.99 is sent as -19999 hundredths.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                        SetMaskValue(65535, number, 19);                        
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                // An empty or non-numeric entry lands here and the remembered text comes back.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue; ;
                return;
            }
        }

        /// <summary>
        /// Leave counterpart for the depression cooling box, sending to index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= (double)(-200))
                {
                    Monitor.Enter(this);
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                    // The same index as the KeyDown path for this box.
                    SetMaskValue(65535, number, 19);                   
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Stores the text in valueminreltempcorr, a field of its own, so edits in the boxes that
        /// share lastvalue do not change what this box falls back to.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Handles the minimum relative correction, which accepts only zero and negative values and
        /// sends them with index 32 after flipping their sign.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown (object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // x <= 0 XOR x <= -200 holds for values above -200 up to 0: -3 and 0 pass, 0.5
                    // fails because both sides are false, and -200 fails because both are true.
                    if (System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (double)0 ^ System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (double)(-200))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 turns the accepted value, never positive, into a
                        // count of hundredths that is never negative, so -1.5 is sent as 150 and 0
                        // as 0.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                        SetMaskValue(65535, number, 32);                        
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Falls back to this box's own remembered text, not the shared lastvalue.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                // This message lists the narrower range that applies to this box.
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                return;
            }
        }

        /// <summary>
        /// Leave counterpart for the minimum relative correction, with the same sign flip and index
        /// 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (double)0 ^ System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (double)(-200))
                {
                    Monitor.Enter(this); 
                    // Same sign flip as the KeyDown path: -199.99 is sent as 19999.
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                    SetMaskValue(65535, number, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", System.Windows.Forms.MessageBoxButtons.OK);
                    // Restores this box's own remembered text.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                return;
            }
        }

        /// <summary>
        /// Stores the text in valuemaxreltempcorr, which only this box's handlers read and write.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Handles the maximum relative correction, which keeps the sign and sends with index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR accepts values from 0 up to 199.99, as the message lists.
                    if (System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (double)0)
                    {
                        Monitor.Enter(this);
                        // 3.25 becomes 325 and 0 becomes 0; with the range check above, the sent
                        // value lies between 0 and 19999.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                        SetMaskValue(65535, number, 33);                        
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Falls back to the text kept in valuemaxreltempcorr.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                // Unparsable text falls back to the same remembered value as an out-of-range
                // number.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                return;
            }
        }


        /// <summary>
        /// Leave counterpart for the maximum relative correction, sending to index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Accepted when the value is at least 0 and at most 199.99.
                if (System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (double)0)
                {
                    Monitor.Enter(this);
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                    // The same index and scaling as the KeyDown path.
                    SetMaskValue(65535, number, 33);                   
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    // Restores this box's own remembered text when focus leaves.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                return;
            }
        }

        /// <summary>
        /// Remembers the minimum user setting text on focus in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Handles the minimum user setting, sent with index 34, with the same range as the
        /// set-point boxes and the shared lastvalue fallback.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts above -200 up to 199.99; 5 passes and 250 fails.
                    if (System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (double)(-200))
                    {
                        Monitor.Enter(this);
                        // 5 is sent as 500 hundredths.
                        long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                        SetMaskValue(65535, number, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // Restores the text captured on Enter or at the last accepted entry.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                // Parse and send failures both come here and restore the shared lastvalue.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Leave counterpart for the minimum user setting, sending to index 34 whenever focus moves
        /// away.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (double)(-200))
                {
                    Monitor.Enter(this);
                    long number = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    // The same scaling and index as the KeyDown path.
                    SetMaskValue(65535, number, 34);                   
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    return;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult msgres = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                // The box is left showing the remembered text, not the rejected input.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                return;
            }
        }
        #endregion
    }
}
