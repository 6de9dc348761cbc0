/*
 * Checks and writes the temperature settings typed into the form's text boxes. Each Enter handler
 * saves the box's text in the shared lastvalue field before editing starts. KeyDown handlers act
 * only on the Enter key, and Leave handlers act when focus moves away, so pressing Enter and then
 * tabbing out writes the same value twice. Accepted text is parsed as a double, scaled to an
 * integer and passed with a target field to SetValue or SetMaskValue while the form's monitor is
 * held. Rejected or unparsable text shows a message box and puts lastvalue back into the box. The
 * two decimal-place boxes share one packed value, so each of their handlers reads both boxes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : Form
    {
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one comparison holds, so the accepted range is
                // -200 < x <= 199.99. For 25 the first test is true and the second false, so it
                // passes. For -200 both tests are true, and for 200 both are false, so both are
                // rejected.
                if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200)
                {
                    // The form's monitor is held across the write and the lastvalue update, so the
                    // pair does not interleave with other code that locks on the same form
                    // instance.
                    Monitor.Enter(this);
                    // Scales to hundredths and rounds with Convert.ToInt64, which rounds to
                    // nearest instead of truncating. "0,29" gives 28.999999999999996 after the
                    // multiply and rounds to 29; "-12,5" gives -1250.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(value, settemp);
                    // The accepted text becomes the value that a later rejection restores.
                    // lastvalue is one field shared by every handler here, so the next Enter
                    // handler in any box replaces it.
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    // Puts back whatever lastvalue holds now: the text saved by the most recent
                    // Enter handler or successful write in this file, which may have come from a
                    // different box.
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try block lands here with the same message as an
                // out-of-range value. It can come from parsing, from the Int64 conversion or from
                // SetValue.
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saving the text on focus gives the KeyDown and Leave handlers of the day box a value to
        /// restore when the edited text is rejected.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Enter fall through without parsing, so typing digits or a sign
                // does not trigger validation on each keystroke.
                if (e.KeyCode == Keys.Enter)
                {
                    // Same XOR range test as the other temperature boxes. Values above -200 up to
                    // 199.99 pass; -200 and lower, or anything above 199.99, fail.
                    if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        // Writes the day temperature in hundredths to the setdaytemp target, so
                        // 20.5 becomes 2050.
                        SetValue(value, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        // Restoring the saved text keeps the box showing the text it held on
                        // entry, or the last value this box wrote.
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Fires whenever focus leaves, including right after a successful Enter, so the same day
        /// value goes through SetValue a second time.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Same scaling as in KeyDown: "-3,75" becomes -375 hundredths.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    SetValue(value, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    // If another box's Enter handler ran after this box was last stored, that
                    // box's text is what gets restored here.
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// The night box uses the same save-on-enter step; entering any other box later overwrites
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key confirms the night value; every other key returns without
                // touching the box or the device value.
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // An accepted 18 is written as 1800 and an accepted 199.99 as 19999, the
                        // largest value the range test lets through.
                        Int64 value = Convert.ToInt64(
                            Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        SetValue(value, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        // An out-of-range value such as 250 fails both comparisons of the XOR and
                        // ends here with the old text restored.
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Validates on focus loss with the same exclusive lower bound: -199.99 passes,
                // -200 does not.
                if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    // Written to setnighttemp while the monitor is held, then the accepted text is
                    // recorded for later restores.
                    SetValue(value, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the show-place text, so a rejected entry in the 0 to 2 range check can be undone.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter confirms; the packed decimal-place value is rebuilt from both boxes
                // on every confirm.
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds, 0 and 2, are checked here. Fractional text passes the parse
                    // and is rounded below.
                    if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the monitor even when parsing the other box or
                        // SetValue throws; the outer catch then shows the 0 to 2 message.
                        try
                        {

                        // Convert.ToInt64 rounds to nearest with ties to even, so "1,5" becomes 2
                        // and "0,5" becomes 0. The result is then held as a short.
                        short valueShowplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // Also parses the set-place box because both counts share one value. If
                        // that box holds unparsable text, the exception reverts this box even
                        // though its own text was valid.
                        short valueSetplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Packs the set-place count into the high byte and the show-place count
                        // into the low byte. Set 2 and show 1 give 2 << 8 = 512, plus 1, so 513 is
                        // written.
                        Int64 value = Convert.ToInt16(valueSetplace << 8) + Convert.ToInt16(valueShowplace);

                        // The packed pair goes to the single decplaces1 target, so changing one
                        // count always resends the other.
                        SetValue(value, decplaces1);
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (0 -> 2)",
                            "Only number (0 -> 2)",
                            MessageBoxButtons.OK);
                        // A value such as 3 or -1 fails the inclusive 0 to 2 test and the saved
                        // text is put back.
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (0 -> 2)",
                "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown logic on focus loss, so after Enter the same packed value is written
        /// again when focus moves on.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {

                    short valueShowplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short valueSetplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // Same packing as in KeyDown: show 0 with set 2 gives 512.
                    Int64 value = Convert.ToInt16(valueSetplace << 8) + Convert.ToInt16(valueShowplace);

                    SetValue(value, decplaces1);
                    lastvalue = Tb_Temperature_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (0 -> 2)",
                        "Only number (0 -> 2)",
                        MessageBoxButtons.OK);
                    // Restores lastvalue, which the show-place Enter handler set unless another
                    // box was entered since.
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (0 -> 2)",
                "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-place text before editing, for the restore in the KeyDown and Leave
        /// handlers.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The set-place range is 0 to 2 inclusive, checked with a plain AND rather
                    // than the XOR used for temperatures.
                    if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {

                        short valueShowplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // Here the edited box supplies the high byte. Set "1" with show "2" packs
                        // to 256 + 2 = 258.
                        short valueSetplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        Int64 value = Convert.ToInt16(valueSetplace << 8) + Convert.ToInt16(valueShowplace);

                        SetValue(value, decplaces1);
                        // The set-place text is recorded only after the packed value has been
                        // written.
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (0 -> 2)",
                            "Only number (0 -> 2)",
                            MessageBoxButtons.OK);
                        // Out-of-range set-place text is replaced by the saved text, and the
                        // packed value is not written.
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (0 -> 2)",
                "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the set-place KeyDown handler; it rereads and repacks both boxes.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {

                    short valueShowplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short valueSetplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // A fractional entry is rounded before packing, so "2,4" counts as 2 and packs
                    // to 512 plus the show-place count.
                    Int64 value = Convert.ToInt16(valueSetplace << 8) + Convert.ToInt16(valueShowplace);

                    SetValue(value, decplaces1);
                    lastvalue = Tb_Temperature_DecSetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (0 -> 2)",
                        "Only number (0 -> 2)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (0 -> 2)",
                "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                // A parse failure in either decimal-place box lands here, and only the set-place
                // box is reverted.
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum-temperature text so the checks below can restore it.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }

        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        // Writes to mintemp without updating lastvalue, so a later rejection in
                        // this box restores the text it held on entry rather than the last written
                        // value.
                        SetValue(value, mintemp);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        // With lastvalue still holding the entry text, an invalid minimum puts
                        // back what was shown when the box gained focus.
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same exclusive-lower-bound test on focus loss: -199.99 is accepted as -19999
                // hundredths, while -200 is rejected.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    // Writes the scaled minimum to mintemp; the accepted text is not recorded here
                    // either.
                    SetValue(value, mintemp);
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum-temperature text on focus for later restores.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        // Writes the maximum in hundredths to maxtemp, so 85 becomes 8500, and
                        // then records the accepted text.
                        SetValue(value, maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Maximum checked again on focus loss, with the same range as every temperature
                // box.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    SetValue(value, maxtemp);
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    // Restores lastvalue when the maximum is out of range.
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction text before editing.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }

        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The correction is scaled like the temperatures, so a negative offset
                        // such as -1.25 is written as -125.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        SetValue(value, corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        // Out-of-range correction text is replaced by the saved text, and corrtemp
                        // is not written.
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range test on focus loss; 0 passes because only the first comparison
                // holds.
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    // Sends the correction again on focus loss, even if Enter already wrote it.
                    SetValue(value, corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text before editing.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }

        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts 0 to 2.55 inclusive. Multiplied by 100, this spans 0 to 255, which
                    // fits the eight bits of the 0xff mask passed below.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 &&
                        Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
                    {
                        Monitor.Enter(this);
                        // Rounding happens before the ushort cast. 2.55 * 100 lands slightly below
                        // 255 in floating point and rounds to 255; 0.5 gives 50.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // Passes the 0xff mask, the scaled step and the step1 target to
                        // SetMaskValue.
                        SetMaskValue(0xff, value, step1);
                        lastvalue = Tb_Temperature_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (0 -> 2,55)",
                            "Only number (0 -> 2,55)",
                            MessageBoxButtons.OK);
                        // A step such as 3 or -0.1 fails the range test and the old text returns.
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (0 -> 2,55)",
                "Only number (0 -> 2,55)",
                    MessageBoxButtons.OK);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // On focus loss the step uses the same inclusive 0 to 2.55 test.
                if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 &&
                    Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                    // The same masked write as in KeyDown, so confirming and then leaving sends
                    // the step twice.
                    SetMaskValue(0xff, value, step1);
                    lastvalue = Tb_Temperature_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (0 -> 2,55)",
                        "Only number (0 -> 2,55)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (0 -> 2,55)",
                "Only number (0 -> 2,55)",
                    MessageBoxButtons.OK);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the outside-temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Uses the same XOR range as the other temperatures, so -200 is rejected and
                    // 199.99 is accepted.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        // Writes the outside temperature in hundredths to setoutsidetemp, so -5.5
                        // becomes -550.
                        SetValue(value, setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                            "Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        // Restores the saved text when the outside value is out of range.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Validates the outside value again when focus leaves.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    // Sends the scaled outside value to setoutsidetemp and records the accepted
                    // text.
                    SetValue(value, setoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                // Parse or write failures revert the outside-temperature box to lastvalue.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the outside-minimum text in lastvalue on focus, the same save-on-enter step the
        /// other boxes use.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }
    }
}
